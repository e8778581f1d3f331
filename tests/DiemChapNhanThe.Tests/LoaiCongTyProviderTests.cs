/*
 * Runs the LoaiCongTy provider from DataRepository against the shared test database. It covers
 * insert, read by id, update, delete, listing, paging, text filters, builder filters and bulk
 * insert. Each test inserts its own rows with unique names from TestData.Name. That lets its
 * assertions expect exact match counts even though rows from other tests stay in the tables.
 */
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class LoaiCongTyProviderTests
	{
		/// <summary>
		/// Builds a LoaiCongTy with a unique name and TrangThai true, saves it, and returns it with
		/// the Id that Insert filled in.
		/// </summary>
		private static LoaiCongTy Inserted()
		{
			LoaiCongTy entity = TestData.NewLoaiCongTy();
			DataRepository.LoaiCongTyProvider.Insert(null, entity);
			return entity;
		}

		[Fact]
		public void InsertGivesIdThenGetById()
		{
			LoaiCongTy entity = TestData.NewLoaiCongTy();
			Assert.True(DataRepository.LoaiCongTyProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);
			Assert.Equal(entity.TenLoaiCongTy, DataRepository.LoaiCongTyProvider.GetById(entity.Id).TenLoaiCongTy);
			// A key with no row reads back as null, not as an empty entity.
			Assert.Null(DataRepository.LoaiCongTyProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			LoaiCongTy entity = Inserted();
			// TestData creates rows with TrangThai true, so reading back false shows that Update
			// wrote the column.
			entity.TrangThai = false;
			Assert.True(DataRepository.LoaiCongTyProvider.Update(null, entity));
			Assert.False(DataRepository.LoaiCongTyProvider.GetById(entity.Id).TrangThai);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			LoaiCongTy entity = Inserted();
			Assert.True(DataRepository.LoaiCongTyProvider.Delete(entity.Id));
			// The first call removes the row. The second finds nothing to delete and must report
			// false instead of throwing.
			Assert.False(DataRepository.LoaiCongTyProvider.Delete(entity.Id));
		}

		[Fact]
		public void GetAllHoldsTheInsertedRows()
		{
			LoaiCongTy entity = Inserted();
			int count;
			// Start 0 with page length int.MaxValue asks for every row, so the total in count must
			// equal the list length.
			TList<LoaiCongTy> all = DataRepository.LoaiCongTyProvider.GetAll(null, 0, int.MaxValue, out count);
			Assert.Contains(all, l => l.Id == entity.Id);
			Assert.Equal(all.Count, count);
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			string prefix = TestData.Name();
			LoaiCongTy a = TestData.NewLoaiCongTy();
			a.TenLoaiCongTy = prefix + "a";
			LoaiCongTy b = TestData.NewLoaiCongTy();
			b.TenLoaiCongTy = prefix + "b";
			DataRepository.LoaiCongTyProvider.Insert(null, a);
			DataRepository.LoaiCongTyProvider.Insert(null, b);

			// The unique prefix limits the filter to the two rows inserted here. Sorted
			// descending, prefix+"b" comes before prefix+"a", so page 0 of size 1 holds b and page
			// 1 holds a. count is 2 on page 0 because it counts every match, not just the page.
			string where = "TenLoaiCongTy LIKE '" + prefix + "%'";
			int count;
			TList<LoaiCongTy> page0 = DataRepository.LoaiCongTyProvider.GetPaged(null, where, "TenLoaiCongTy DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(b.Id, Assert.Single(page0).Id);
			TList<LoaiCongTy> page1 = DataRepository.LoaiCongTyProvider.GetPaged(null, where, "TenLoaiCongTy DESC", 1, 1, out count);
			Assert.Equal(a.Id, Assert.Single(page1).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			LoaiCongTy a = Inserted();
			LoaiCongTy b = Inserted();
			int count;
			// Names are unique, so the AND filter matches only a. The OR filter matches a by name
			// and b by Id, giving a count of 2.
			TList<LoaiCongTy> and = DataRepository.LoaiCongTyProvider.Find(null, "TenLoaiCongTy = '" + a.TenLoaiCongTy + "' AND TrangThai = true", 0, int.MaxValue, out count);
			Assert.Equal(a.Id, Assert.Single(and).Id);
			TList<LoaiCongTy> or = DataRepository.LoaiCongTyProvider.Find(null, "TenLoaiCongTy = '" + a.TenLoaiCongTy + "' OR Id = " + b.Id, 0, int.MaxValue, out count);
			Assert.Equal(2, count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			LoaiCongTy a = Inserted();
			LoaiCongTyParameterBuilder filter = new LoaiCongTyParameterBuilder(true);
			// Name() yields lowercase letters and digits, so ToUpper changes the value. The test
			// still expects the row to be found, so with this builder the match must not depend on
			// letter case.
			filter.Append(LoaiCongTyColumn.TenLoaiCongTy, a.TenLoaiCongTy.ToUpper());
			int count;
			TList<LoaiCongTy> found = DataRepository.LoaiCongTyProvider.Find(null, filter, null, 0, 10, out count);
			Assert.Equal(a.Id, Assert.Single(found).Id);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<LoaiCongTy> rows = new TList<LoaiCongTy>();
			rows.Add(TestData.NewLoaiCongTy());
			rows.Add(TestData.NewLoaiCongTy());
			// After BulkInsert, each row's unique name must match exactly one stored row.
			DataRepository.LoaiCongTyProvider.BulkInsert(null, rows);
			int count;
			foreach (LoaiCongTy row in rows)
				Assert.Single(DataRepository.LoaiCongTyProvider.Find(null, "TenLoaiCongTy = '" + row.TenLoaiCongTy + "'", 0, int.MaxValue, out count));
		}
	}
}
