/*
 * Runs the HoTro provider's calls through DataRepository against the database, with every row
 * placed under one LoaiHoTro parent. xUnit builds a new instance for each test, so the parent
 * field is new every time. Filters on IdLoaiHoTro therefore see only that test's rows, and results
 * can be checked in insert order.
 */
using System.Linq;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class HoTroProviderTests
	{
		private readonly LoaiHoTro parent = TestData.LoaiHoTro();

		private HoTro Inserted()
		{
			HoTro entity = TestData.NewHoTro(parent.Id);
			DataRepository.HoTroProvider.Insert(null, entity);
			return entity;
		}

		[Fact]
		public void InsertGivesIdThenGetById()
		{
			HoTro entity = TestData.NewHoTro(parent.Id);
			Assert.True(DataRepository.HoTroProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);
			// After Insert the entity is Unchanged and holds its new Id. Yahoo comes back null, so
			// a value left unset on the entity is stored and read back as null.
			Assert.Equal(EntityState.Unchanged, entity.EntityState);

			HoTro read = DataRepository.HoTroProvider.GetById(entity.Id);
			Assert.Equal(entity.TenHoTro, read.TenHoTro);
			Assert.Null(read.Yahoo);
			Assert.Equal(entity.Skype, read.Skype);
			Assert.Null(DataRepository.HoTroProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			HoTro entity = Inserted();
			entity.DienThoai = "0901234567";
			Assert.True(DataRepository.HoTroProvider.Update(null, entity));
			Assert.Equal("0901234567", DataRepository.HoTroProvider.GetById(entity.Id).DienThoai);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			HoTro entity = Inserted();
			// After the second Delete returns false, GetById gives null, so the row is gone rather
			// than flagged.
			Assert.True(DataRepository.HoTroProvider.Delete(entity.Id));
			Assert.False(DataRepository.HoTroProvider.Delete(entity.Id));
			Assert.Null(DataRepository.HoTroProvider.GetById(entity.Id));
		}

		[Fact]
		public void GetAllAndGetByIdLoaiHoTro()
		{
			HoTro first = Inserted();
			HoTro second = Inserted();
			int count;
			TList<HoTro> all = DataRepository.HoTroProvider.GetAll(null, 0, int.MaxValue, out count);
			Assert.Contains(all, h => h.Id == second.Id);
			Assert.Equal(all.Count, count);

			TList<HoTro> children = DataRepository.HoTroProvider.GetByIdLoaiHoTro(parent.Id);
			// The children come back in insert order, which the sequence comparison requires.
			Assert.Equal(new[] { first.Id, second.Id }, children.Select(h => h.Id));
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			HoTro first = Inserted();
			HoTro second = Inserted();
			string where = "IdLoaiHoTro = " + parent.Id;
			int count;
			// Id DESC puts the later insert on page 0 and the earlier one on page 1 when each page
			// holds one row. count is the 2 rows that match the where.
			TList<HoTro> page0 = DataRepository.HoTroProvider.GetPaged(null, where, "Id DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(second.Id, Assert.Single(page0).Id);
			TList<HoTro> page1 = DataRepository.HoTroProvider.GetPaged(null, where, "Id DESC", 1, 1, out count);
			Assert.Equal(first.Id, Assert.Single(page1).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			HoTro first = Inserted();
			HoTro second = Inserted();
			int count;
			TList<HoTro> and = DataRepository.HoTroProvider.Find(null, "IdLoaiHoTro = " + parent.Id + " AND TenHoTro = '" + first.TenHoTro + "'", 0, int.MaxValue, out count);
			Assert.Equal(first.Id, Assert.Single(and).Id);
			// count is the filtered total, here 1, not the size of the table.
			Assert.Equal(1, count);

			// OR joins conditions on two different columns, so each row matches through one of
			// them.
			TList<HoTro> or = DataRepository.HoTroProvider.Find(null, "TenHoTro = '" + first.TenHoTro + "' OR DienThoai = '" + second.DienThoai + "'", 0, int.MaxValue, out count);
			Assert.Equal(2, or.Count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			HoTro first = Inserted();
			Inserted();
			// The parameterless builder joins the two Appends with AND, which the single result
			// confirms, and "Id" is passed as the sort text.
			ParameterizedSqlFilterBuilder<HoTroColumn> filter = new ParameterizedSqlFilterBuilder<HoTroColumn>();
			filter.Append(HoTroColumn.IdLoaiHoTro, parent.Id);
			filter.Append(HoTroColumn.TenHoTro, first.TenHoTro);
			int count;
			TList<HoTro> found = DataRepository.HoTroProvider.Find(null, filter, "Id", 0, 10, out count);
			Assert.Equal(first.Id, Assert.Single(found).Id);
			Assert.Equal(1, count);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<HoTro> rows = new TList<HoTro>();
			rows.Add(TestData.NewHoTro(parent.Id));
			rows.Add(TestData.NewHoTro(parent.Id));
			// BulkInsert leaves the new entities Unchanged, and both rows come back under the
			// parent in list order.
			DataRepository.HoTroProvider.BulkInsert(null, rows);
			Assert.Equal(EntityState.Unchanged, rows[0].EntityState);
			Assert.Equal(new[] { rows[0].TenHoTro, rows[1].TenHoTro }, DataRepository.HoTroProvider.GetByIdLoaiHoTro(parent.Id).Select(h => h.TenHoTro));
		}
	}
}
