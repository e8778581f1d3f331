/*
 * Runs the MatHang provider, whose rows point at four parents: DiaPhuong, LoaiCongTy, LoaiMatHang
 * and SubMatHang. xUnit creates a new class instance for each test, so the template field gives
 * every test a freshly saved MatHang with new parents. NewMatHang points each further row at those
 * same parents. Lookups and filters on a parent id therefore return exactly the template plus the
 * rows the test inserts. Tests that sort by Id expect rows inserted later to have larger ids.
 */
using System.Linq;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Data.SqlClient;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class MatHangProviderTests
	{
		// Saved with four new parents; the rows these tests insert share them.
		private readonly MatHang template = TestData.MatHang();

		/// <summary>
		/// TestData.NewMatHang attaches Source parent objects. Clearing them and copying the
		/// template's four ids links the row to the template's parents instead.
		/// </summary>
		private MatHang NewMatHang()
		{
			MatHang entity = TestData.NewMatHang();
			entity.IdDiaPhuongSource = null;
			entity.IdLoaiCongTySource = null;
			entity.IdLoaiMatHangSource = null;
			entity.IdSubMatHangSource = null;
			entity.IdDiaPhuong = template.IdDiaPhuong;
			entity.IdLoaiCongTy = template.IdLoaiCongTy;
			entity.IdLoaiMatHang = template.IdLoaiMatHang;
			entity.IdSubMatHang = template.IdSubMatHang;
			return entity;
		}

		private MatHang Inserted()
		{
			MatHang entity = NewMatHang();
			DataRepository.MatHangProvider.Insert(null, entity);
			return entity;
		}

		[Fact]
		public void InsertGivesIdThenGetByIdWithNulls()
		{
			MatHang entity = NewMatHang();
			// PhanTram is set to null to check that a null survives the round trip. DiemNoiBat and
			// DieuKienSuDung are never set, so they must read back null too.
			entity.PhanTram = null;
			entity.AnhDaiDien = "the.png";
			Assert.True(DataRepository.MatHangProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);

			MatHang read = DataRepository.MatHangProvider.GetById(entity.Id);
			Assert.Null(read.PhanTram);
			Assert.Null(read.DiemNoiBat);
			Assert.Null(read.DieuKienSuDung);
			Assert.Equal("the.png", read.AnhDaiDien);
			Assert.Equal(TestData.Day.AddDays(30), read.NgayKetThuc);
			// TestData gave the template PhanTram 10, the non-null case beside the null one above.
			Assert.Equal(10, DataRepository.MatHangProvider.GetById(template.Id).PhanTram);
			Assert.Null(DataRepository.MatHangProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			MatHang entity = Inserted();
			// Both values differ from the inserted ones (10 and null), so reading them back shows
			// that Update wrote both columns.
			entity.PhanTram = 25;
			entity.DiemNoiBat = "giam gia";
			Assert.True(DataRepository.MatHangProvider.Update(null, entity));
			MatHang read = DataRepository.MatHangProvider.GetById(entity.Id);
			Assert.Equal(25, read.PhanTram);
			Assert.Equal("giam gia", read.DiemNoiBat);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			MatHang entity = Inserted();
			Assert.True(DataRepository.MatHangProvider.Delete(entity.Id));
			Assert.False(DataRepository.MatHangProvider.Delete(entity.Id));
		}

		[Fact]
		public void GetAllAndGetByEachForeignKey()
		{
			MatHang entity = Inserted();
			int count;
			Assert.Contains(DataRepository.MatHangProvider.GetAll(null, 0, int.MaxValue, out count), m => m.Id == entity.Id);
			// Each lookup must return the template, then the new row, and nothing else, because
			// only these two rows use this test's parents.
			int[] both = { template.Id, entity.Id };
			Assert.Equal(both, DataRepository.MatHangProvider.GetByIdDiaPhuong(template.IdDiaPhuong).Select(m => m.Id));
			Assert.Equal(both, DataRepository.MatHangProvider.GetByIdLoaiCongTy(template.IdLoaiCongTy).Select(m => m.Id));
			Assert.Equal(both, DataRepository.MatHangProvider.GetByIdLoaiMatHang(template.IdLoaiMatHang).Select(m => m.Id));
			Assert.Equal(both, DataRepository.MatHangProvider.GetByIdSubMatHang(template.IdSubMatHang).Select(m => m.Id));
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			MatHang entity = Inserted();
			// Two rows match this filter. Sorted Id DESC, page 0 of size 1 holds the row just
			// inserted and page 1 holds the template, with count at 2.
			string where = "IdDiaPhuong = " + template.IdDiaPhuong;
			int count;
			TList<MatHang> page0 = DataRepository.MatHangProvider.GetPaged(null, where, "Id DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(entity.Id, Assert.Single(page0).Id);
			Assert.Equal(template.Id, Assert.Single(DataRepository.MatHangProvider.GetPaged(null, where, "Id DESC", 1, 1, out count)).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			MatHang entity = Inserted();
			int count;
			// IdSubMatHang alone matches both rows, and the unique TieuDe narrows AND to one. OR
			// matches the new row by title and the template by its NoiDung, one row each.
			TList<MatHang> and = DataRepository.MatHangProvider.Find(null, "IdSubMatHang = " + template.IdSubMatHang + " AND TieuDe = '" + entity.TieuDe + "'", 0, int.MaxValue, out count);
			Assert.Equal(entity.Id, Assert.Single(and).Id);
			TList<MatHang> or = DataRepository.MatHangProvider.Find(null, "TieuDe = '" + entity.TieuDe + "' OR NoiDung = '" + template.NoiDung + "'", 0, int.MaxValue, out count);
			Assert.Equal(2, count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			MatHang entity = Inserted();
			// Both rows share the template's LoaiCongTy and have NgayBatDau equal to Day, so count
			// is 2. The one-row page sorted Id DESC holds only the newer row.
			ParameterizedSqlFilterBuilder<MatHangColumn> filter = new ParameterizedSqlFilterBuilder<MatHangColumn>();
			filter.Append(MatHangColumn.IdLoaiCongTy, template.IdLoaiCongTy);
			filter.Append(MatHangColumn.NgayBatDau, TestData.Day);
			int count;
			TList<MatHang> found = DataRepository.MatHangProvider.Find(null, filter, "Id DESC", 0, 1, out count);
			Assert.Equal(entity.Id, Assert.Single(found).Id);
			Assert.Equal(2, count);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<MatHang> rows = new TList<MatHang>();
			rows.Add(NewMatHang());
			rows.Add(NewMatHang());
			// One row keeps PhanTram 10 and the other gets null, so the test checks that
			// BulkInsert writes nulls. The expected order is template, then rows in list order, so
			// read[2] is rows[1].
			rows[1].PhanTram = null;
			DataRepository.MatHangProvider.BulkInsert(null, rows);
			TList<MatHang> read = DataRepository.MatHangProvider.GetByIdDiaPhuong(template.IdDiaPhuong);
			Assert.Equal(new[] { template.TieuDe, rows[0].TieuDe, rows[1].TieuDe }, read.Select(m => m.TieuDe));
			Assert.Null(read[2].PhanTram);
		}

		[Fact]
		public void BulkInsertGivesItsConnectionBack()
		{
			// With at most one pooled connection and a two-second timeout, a BulkInsert that kept
			// its connection after failing would make the next call time out.
			SqlMatHangProvider provider = new SqlMatHangProvider(TestData.OnePooledConnection(), true, "System.Data.SqlClient");
			MatHang taken = NewMatHang();
			// Reusing the template's Id makes the server refuse the first bulk insert, as
			// BulkInsertsInTurn expects.
			taken.Id = template.Id;
			TestData.BulkInsertsInTurn(rows => provider.BulkInsert(null, rows), taken, NewMatHang);
		}
	}
}
