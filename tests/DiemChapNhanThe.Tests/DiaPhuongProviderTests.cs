/*
 * Runs the DiaPhuong provider's insert, update, delete, read, paging, find and bulk-insert calls
 * through DataRepository against the database. Each test makes rows with fresh names or Ids from
 * TestData, so filters on those values see only that test's rows, even though the table is shared.
 */
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class DiaPhuongProviderTests
	{
		private static DiaPhuong Inserted()
		{
			DiaPhuong entity = TestData.NewDiaPhuong();
			DataRepository.DiaPhuongProvider.Insert(null, entity);
			return entity;
		}

		[Fact]
		public void InsertGivesIdThenGetById()
		{
			DiaPhuong entity = TestData.NewDiaPhuong();
			// Insert returns true and writes the server-assigned identity back into Id. A key with
			// no row makes GetById return null rather than throw.
			Assert.True(DataRepository.DiaPhuongProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);
			Assert.Equal(entity.TenDiaPhuong, DataRepository.DiaPhuongProvider.GetById(entity.Id).TenDiaPhuong);
			Assert.Null(DataRepository.DiaPhuongProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			DiaPhuong entity = Inserted();
			entity.TrangThai = false;
			Assert.True(DataRepository.DiaPhuongProvider.Update(null, entity));
			Assert.False(DataRepository.DiaPhuongProvider.GetById(entity.Id).TrangThai);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			DiaPhuong entity = Inserted();
			// Delete reports whether a row was removed, so a second call on the same key is false.
			Assert.True(DataRepository.DiaPhuongProvider.Delete(entity.Id));
			Assert.False(DataRepository.DiaPhuongProvider.Delete(entity.Id));
		}

		[Fact]
		public void GetAllHoldsTheInsertedRows()
		{
			DiaPhuong entity = Inserted();
			int count;
			// Start 0 with page length int.MaxValue asks for every row. count is the total of
			// matching rows, and here it equals the list size.
			TList<DiaPhuong> all = DataRepository.DiaPhuongProvider.GetAll(null, 0, int.MaxValue, out count);
			Assert.Contains(all, l => l.Id == entity.Id);
			Assert.Equal(all.Count, count);
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			string prefix = TestData.Name();
			DiaPhuong a = TestData.NewDiaPhuong();
			a.TenDiaPhuong = prefix + "a";
			DiaPhuong b = TestData.NewDiaPhuong();
			b.TenDiaPhuong = prefix + "b";
			DataRepository.DiaPhuongProvider.Insert(null, a);
			DataRepository.DiaPhuongProvider.Insert(null, b);

			string where = "TenDiaPhuong LIKE '" + prefix + "%'";
			int count;
			// Page 0 of size 1 under TenDiaPhuong DESC gives b, because prefix+"b" sorts above
			// prefix+"a". count is the filtered total of 2, not the page size.
			TList<DiaPhuong> page0 = DataRepository.DiaPhuongProvider.GetPaged(null, where, "TenDiaPhuong DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(b.Id, Assert.Single(page0).Id);
			TList<DiaPhuong> page1 = DataRepository.DiaPhuongProvider.GetPaged(null, where, "TenDiaPhuong DESC", 1, 1, out count);
			Assert.Equal(a.Id, Assert.Single(page1).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			DiaPhuong a = Inserted();
			DiaPhuong b = Inserted();
			int count;
			// The where text may join conditions with AND or OR, and TrangThai is compared with
			// true.
			TList<DiaPhuong> and = DataRepository.DiaPhuongProvider.Find(null, "TenDiaPhuong = '" + a.TenDiaPhuong + "' AND TrangThai = true", 0, int.MaxValue, out count);
			Assert.Equal(a.Id, Assert.Single(and).Id);
			TList<DiaPhuong> or = DataRepository.DiaPhuongProvider.Find(null, "TenDiaPhuong = '" + a.TenDiaPhuong + "' OR Id = " + b.Id, 0, int.MaxValue, out count);
			Assert.Equal(2, count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			DiaPhuong a = Inserted();
			// The true argument makes the match ignore case, so the upper-cased name still finds
			// the row.
			ParameterizedSqlFilterBuilder<DiaPhuongColumn> filter = new ParameterizedSqlFilterBuilder<DiaPhuongColumn>(true);
			filter.Append(DiaPhuongColumn.TenDiaPhuong, a.TenDiaPhuong.ToUpper());
			int count;
			TList<DiaPhuong> found = DataRepository.DiaPhuongProvider.Find(null, filter, null, 0, 10, out count);
			Assert.Equal(a.Id, Assert.Single(found).Id);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<DiaPhuong> rows = new TList<DiaPhuong>();
			rows.Add(TestData.NewDiaPhuong());
			rows.Add(TestData.NewDiaPhuong());
			// Each row is found again by its unique name and must match exactly once, so no row
			// was skipped or written twice.
			DataRepository.DiaPhuongProvider.BulkInsert(null, rows);
			int count;
			foreach (DiaPhuong row in rows)
				Assert.Single(DataRepository.DiaPhuongProvider.Find(null, "TenDiaPhuong = '" + row.TenDiaPhuong + "'", 0, int.MaxValue, out count));
		}
	}
}
