/*
 * Runs the LoaiHoTro provider from DataRepository through insert, read by id, update, delete,
 * listing, paging, text and builder filters, and bulk insert. Rows are saved through
 * TestData.LoaiHoTro with unique names, so exact match counts hold despite rows left by other
 * tests. A final test builds its own provider on a pool of one connection. It checks that a
 * BulkInsert the server refuses still gives its connection back.
 */
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Data.SqlClient;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class LoaiHoTroProviderTests
	{
		[Fact]
		public void InsertGivesIdThenGetById()
		{
			LoaiHoTro entity = TestData.NewLoaiHoTro();
			Assert.True(DataRepository.LoaiHoTroProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);
			Assert.Equal(entity.TenLoaiHoTro, DataRepository.LoaiHoTroProvider.GetById(entity.Id).TenLoaiHoTro);
			// A key with no row reads back as null, not as an empty entity.
			Assert.Null(DataRepository.LoaiHoTroProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			LoaiHoTro entity = TestData.LoaiHoTro();
			// TestData saves the row with TrangThai true, so reading back false shows that Update
			// wrote the column.
			entity.TrangThai = false;
			Assert.True(DataRepository.LoaiHoTroProvider.Update(null, entity));
			Assert.False(DataRepository.LoaiHoTroProvider.GetById(entity.Id).TrangThai);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			LoaiHoTro entity = TestData.LoaiHoTro();
			Assert.True(DataRepository.LoaiHoTroProvider.Delete(entity.Id));
			// The first call removes the row. The second finds nothing to delete and must report
			// false instead of throwing.
			Assert.False(DataRepository.LoaiHoTroProvider.Delete(entity.Id));
		}

		[Fact]
		public void GetAllHoldsTheInsertedRows()
		{
			LoaiHoTro entity = TestData.LoaiHoTro();
			int count;
			// Start 0 with page length int.MaxValue asks for every row, so count must equal the
			// list length.
			TList<LoaiHoTro> all = DataRepository.LoaiHoTroProvider.GetAll(null, 0, int.MaxValue, out count);
			Assert.Contains(all, l => l.Id == entity.Id);
			Assert.Equal(all.Count, count);
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			string prefix = TestData.Name();
			LoaiHoTro a = TestData.NewLoaiHoTro();
			a.TenLoaiHoTro = prefix + "a";
			LoaiHoTro b = TestData.NewLoaiHoTro();
			b.TenLoaiHoTro = prefix + "b";
			DataRepository.LoaiHoTroProvider.Insert(null, a);
			DataRepository.LoaiHoTroProvider.Insert(null, b);

			// The unique prefix limits the filter to the two rows inserted here. Sorted
			// descending, prefix+"b" precedes prefix+"a", so page 0 of size 1 holds b and page 1
			// holds a. count is 2 because it counts all matches, not the page.
			string where = "TenLoaiHoTro LIKE '" + prefix + "%'";
			int count;
			TList<LoaiHoTro> page0 = DataRepository.LoaiHoTroProvider.GetPaged(null, where, "TenLoaiHoTro DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(b.Id, Assert.Single(page0).Id);
			TList<LoaiHoTro> page1 = DataRepository.LoaiHoTroProvider.GetPaged(null, where, "TenLoaiHoTro DESC", 1, 1, out count);
			Assert.Equal(a.Id, Assert.Single(page1).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			LoaiHoTro a = TestData.LoaiHoTro();
			LoaiHoTro b = TestData.LoaiHoTro();
			int count;
			// Names are unique, so AND matches only a. OR matches a by name and b by Id, giving a
			// count of 2.
			TList<LoaiHoTro> and = DataRepository.LoaiHoTroProvider.Find(null, "TenLoaiHoTro = '" + a.TenLoaiHoTro + "' AND TrangThai = true", 0, int.MaxValue, out count);
			Assert.Equal(a.Id, Assert.Single(and).Id);
			TList<LoaiHoTro> or = DataRepository.LoaiHoTroProvider.Find(null, "TenLoaiHoTro = '" + a.TenLoaiHoTro + "' OR Id = " + b.Id, 0, int.MaxValue, out count);
			Assert.Equal(2, count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			LoaiHoTro a = TestData.LoaiHoTro();
			LoaiHoTroParameterBuilder filter = new LoaiHoTroParameterBuilder(true);
			// Name() is lowercase, so ToUpper changes the value. The row must still be found, so
			// this builder's match must not depend on letter case.
			filter.Append(LoaiHoTroColumn.TenLoaiHoTro, a.TenLoaiHoTro.ToUpper());
			int count;
			TList<LoaiHoTro> found = DataRepository.LoaiHoTroProvider.Find(null, filter, null, 0, 10, out count);
			Assert.Equal(a.Id, Assert.Single(found).Id);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<LoaiHoTro> rows = new TList<LoaiHoTro>();
			rows.Add(TestData.NewLoaiHoTro());
			rows.Add(TestData.NewLoaiHoTro());
			// Each row's unique name must then match exactly one stored row.
			DataRepository.LoaiHoTroProvider.BulkInsert(null, rows);
			int count;
			foreach (LoaiHoTro row in rows)
				Assert.Single(DataRepository.LoaiHoTroProvider.Find(null, "TenLoaiHoTro = '" + row.TenLoaiHoTro + "'", 0, int.MaxValue, out count));
		}

		[Fact]
		public void BulkInsertGivesItsConnectionBack()
		{
			// With at most one pooled connection and a two-second timeout, a BulkInsert that kept
			// its connection after failing would make the next call time out.
			SqlLoaiHoTroProvider provider = new SqlLoaiHoTroProvider(TestData.OnePooledConnection(), true, "System.Data.SqlClient");
			LoaiHoTro taken = TestData.NewLoaiHoTro();
			// Copying the Id of a saved row makes the server refuse the first bulk insert.
			// BulkInsertsInTurn expects that DbException, then two inserts that must succeed.
			taken.Id = TestData.LoaiHoTro().Id;
			TestData.BulkInsertsInTurn(rows => provider.BulkInsert(null, rows), taken, TestData.NewLoaiHoTro);
		}
	}
}
