/*
 * Runs the LoaiMatHang provider from DataRepository through insert, read by id, update, delete,
 * listing, paging, text filters, builder filters and bulk insert. Every row gets a unique
 * TenMatHang from TestData.Name, so filters on that column can expect exact counts no matter what
 * other tests left in the table.
 */
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class LoaiMatHangProviderTests
	{
		/// <summary>
		/// Builds a LoaiMatHang with a unique name and TrangThai true, saves it, and returns it
		/// with its assigned Id.
		/// </summary>
		private static LoaiMatHang Inserted()
		{
			LoaiMatHang entity = TestData.NewLoaiMatHang();
			DataRepository.LoaiMatHangProvider.Insert(null, entity);
			return entity;
		}

		[Fact]
		public void InsertGivesIdThenGetById()
		{
			LoaiMatHang entity = TestData.NewLoaiMatHang();
			Assert.True(DataRepository.LoaiMatHangProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);
			Assert.Equal(entity.TenMatHang, DataRepository.LoaiMatHangProvider.GetById(entity.Id).TenMatHang);
			// A key with no row reads back as null, not as an empty entity.
			Assert.Null(DataRepository.LoaiMatHangProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			LoaiMatHang entity = Inserted();
			// Rows start with TrangThai true, so reading back false shows that Update wrote the
			// column.
			entity.TrangThai = false;
			Assert.True(DataRepository.LoaiMatHangProvider.Update(null, entity));
			Assert.False(DataRepository.LoaiMatHangProvider.GetById(entity.Id).TrangThai);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			LoaiMatHang entity = Inserted();
			Assert.True(DataRepository.LoaiMatHangProvider.Delete(entity.Id));
			// The second call finds no row and must report false instead of throwing.
			Assert.False(DataRepository.LoaiMatHangProvider.Delete(entity.Id));
		}

		[Fact]
		public void GetAllHoldsTheInsertedRows()
		{
			LoaiMatHang entity = Inserted();
			int count;
			// Start 0 with page length int.MaxValue asks for every row, so count must equal the
			// list length.
			TList<LoaiMatHang> all = DataRepository.LoaiMatHangProvider.GetAll(null, 0, int.MaxValue, out count);
			Assert.Contains(all, l => l.Id == entity.Id);
			Assert.Equal(all.Count, count);
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			string prefix = TestData.Name();
			LoaiMatHang a = TestData.NewLoaiMatHang();
			a.TenMatHang = prefix + "a";
			LoaiMatHang b = TestData.NewLoaiMatHang();
			b.TenMatHang = prefix + "b";
			DataRepository.LoaiMatHangProvider.Insert(null, a);
			DataRepository.LoaiMatHangProvider.Insert(null, b);

			// The unique prefix limits the filter to these two rows. Sorted descending, prefix+"b"
			// precedes prefix+"a", so page 0 of size 1 holds b and page 1 holds a. count is 2
			// because it counts all matches, not the page.
			string where = "TenMatHang LIKE '" + prefix + "%'";
			int count;
			TList<LoaiMatHang> page0 = DataRepository.LoaiMatHangProvider.GetPaged(null, where, "TenMatHang DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(b.Id, Assert.Single(page0).Id);
			TList<LoaiMatHang> page1 = DataRepository.LoaiMatHangProvider.GetPaged(null, where, "TenMatHang DESC", 1, 1, out count);
			Assert.Equal(a.Id, Assert.Single(page1).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			LoaiMatHang a = Inserted();
			LoaiMatHang b = Inserted();
			int count;
			// Names are unique, so AND matches only a. OR matches a by name and b by Id, giving a
			// count of 2.
			TList<LoaiMatHang> and = DataRepository.LoaiMatHangProvider.Find(null, "TenMatHang = '" + a.TenMatHang + "' AND TrangThai = true", 0, int.MaxValue, out count);
			Assert.Equal(a.Id, Assert.Single(and).Id);
			TList<LoaiMatHang> or = DataRepository.LoaiMatHangProvider.Find(null, "TenMatHang = '" + a.TenMatHang + "' OR Id = " + b.Id, 0, int.MaxValue, out count);
			Assert.Equal(2, count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			LoaiMatHang a = Inserted();
			LoaiMatHangParameterBuilder filter = new LoaiMatHangParameterBuilder(true);
			// Name() is lowercase, so ToUpper changes the value. The row must still be found, so
			// this builder's match must not depend on letter case.
			filter.Append(LoaiMatHangColumn.TenMatHang, a.TenMatHang.ToUpper());
			int count;
			TList<LoaiMatHang> found = DataRepository.LoaiMatHangProvider.Find(null, filter, null, 0, 10, out count);
			Assert.Equal(a.Id, Assert.Single(found).Id);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<LoaiMatHang> rows = new TList<LoaiMatHang>();
			rows.Add(TestData.NewLoaiMatHang());
			rows.Add(TestData.NewLoaiMatHang());
			// Each row's unique name must then match exactly one stored row.
			DataRepository.LoaiMatHangProvider.BulkInsert(null, rows);
			int count;
			foreach (LoaiMatHang row in rows)
				Assert.Single(DataRepository.LoaiMatHangProvider.Find(null, "TenMatHang = '" + row.TenMatHang + "'", 0, int.MaxValue, out count));
		}
	}
}
