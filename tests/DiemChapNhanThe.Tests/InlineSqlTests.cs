/*
 * Repeats provider calls on a SqlNetTiersProvider whose useStoredProcedure is false, so commands
 * go out as SQL text rather than stored procedure names. The provider is built once for the class
 * from a name-value collection. Each test then inserts a fresh LoaiHoTro parent in its
 * constructor, so reads filtered on that parent see only that test's rows.
 */
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Data.SqlClient;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class InlineSqlTests
	{
		// A provider configured as a caller's app.config would, with useStoredProcedure="false".
		private static readonly SqlNetTiersProvider inline = Create();

		/// <summary>
		/// Runs once for the static field, so every test shares this provider and any event
		/// handlers attached to its table providers.
		/// </summary>
		private static SqlNetTiersProvider Create()
		{
			NameValueCollection config = new NameValueCollection();
			config["connectionStringName"] = "DiemChapNhanThe.ConnectionString";
			config["useStoredProcedure"] = "false";
			config["providerInvariantName"] = "System.Data.SqlClient";
			SqlNetTiersProvider provider = new SqlNetTiersProvider();
			provider.Initialize("InlineSql", config);
			return provider;
		}

		/// <summary>
		/// xUnit makes one instance per test, so this parent is new for each test, and the
		/// constructor inserts it through the inline provider.
		/// </summary>
		private readonly LoaiHoTro parent = TestData.NewLoaiHoTro();

		public InlineSqlTests()
		{
			inline.LoaiHoTroProvider.Insert(null, parent);
		}

		private HoTro Inserted()
		{
			HoTro entity = TestData.NewHoTro(parent.Id);
			// Insert on the text path also returns true and writes the new Id back.
			Assert.True(inline.HoTroProvider.Insert(null, entity));
			return entity;
		}

		[Fact]
		public void HoTroInsertUpdateDelete()
		{
			// Checks that every command this provider sends is CommandType.Text. The handler stays
			// attached to the shared provider after this test ends.
			inline.HoTroProvider.DataRequesting += (sender, e) => Assert.Equal(CommandType.Text, e.Command.CommandType);
			HoTro entity = Inserted();
			Assert.True(entity.Id > 0);
			Assert.Equal(entity.TenHoTro, inline.HoTroProvider.GetById(entity.Id).TenHoTro);

			entity.Yahoo = "ho.tro";
			Assert.True(inline.HoTroProvider.Update(null, entity));
			Assert.Equal("ho.tro", inline.HoTroProvider.GetById(entity.Id).Yahoo);

			// The second Delete reports false, and GetById then returns null.
			Assert.True(inline.HoTroProvider.Delete(entity.Id));
			Assert.False(inline.HoTroProvider.Delete(entity.Id));
			Assert.Null(inline.HoTroProvider.GetById(entity.Id));
		}

		[Fact]
		public void HoTroReads()
		{
			HoTro first = Inserted();
			HoTro second = Inserted();
			int count;
			Assert.Contains(inline.HoTroProvider.GetAll(null, 0, int.MaxValue, out count), h => h.Id == second.Id);
			Assert.Equal(new[] { first.Id, second.Id }, inline.HoTroProvider.GetByIdLoaiHoTro(parent.Id).Select(h => h.Id));

			string where = "IdLoaiHoTro = " + parent.Id;
			// Paging on the text path behaves as with stored procedures: Id DESC with one row per
			// page, and count is the filtered total.
			Assert.Equal(second.Id, Assert.Single(inline.HoTroProvider.GetPaged(null, where, "Id DESC", 0, 1, out count)).Id);
			Assert.Equal(2, count);
			Assert.Equal(first.Id, Assert.Single(inline.HoTroProvider.GetPaged(null, where, "Id DESC", 1, 1, out count)).Id);

			Assert.Equal(first.Id, Assert.Single(inline.HoTroProvider.Find(null, where + " AND TenHoTro = '" + first.TenHoTro + "'", 0, 10, out count)).Id);
			// OR across TenHoTro and Id gives both rows and a count of 2.
			Assert.Equal(2, inline.HoTroProvider.Find(null, "TenHoTro = '" + first.TenHoTro + "' OR Id = " + second.Id, 0, 10, out count).Count);
			Assert.Equal(2, count);
		}

		[Fact]
		public void OtherTablesInsertAndPage()
		{
			// Inserts one row into each other table, parents before children, so the keys set on
			// SubMatHang and MatHang already exist.
			DiaPhuong diaPhuong = TestData.NewDiaPhuong();
			inline.DiaPhuongProvider.Insert(null, diaPhuong);
			LoaiCongTy loaiCongTy = TestData.NewLoaiCongTy();
			inline.LoaiCongTyProvider.Insert(null, loaiCongTy);
			LoaiMatHang loaiMatHang = TestData.NewLoaiMatHang();
			inline.LoaiMatHangProvider.Insert(null, loaiMatHang);
			SubMatHang subMatHang = TestData.NewSubMatHang(loaiMatHang.Id);
			inline.SubMatHangProvider.Insert(null, subMatHang);
			MatHang matHang = TestData.NewMatHang();
			matHang.IdDiaPhuong = diaPhuong.Id;
			matHang.IdLoaiCongTy = loaiCongTy.Id;
			matHang.IdLoaiMatHang = loaiMatHang.Id;
			matHang.IdSubMatHang = subMatHang.Id;
			inline.MatHangProvider.Insert(null, matHang);
			QuangCao quangCao = TestData.NewQuangCao(1);
			inline.QuangCaoProvider.Insert(null, quangCao);

			int count;
			// An empty sort text, and null for MatHang, are both accepted, and each filter picks
			// out the one new row.
			Assert.Equal(diaPhuong.TenDiaPhuong, Assert.Single(inline.DiaPhuongProvider.GetPaged(null, "Id = " + diaPhuong.Id, "", 0, 10, out count)).TenDiaPhuong);
			Assert.Equal(loaiCongTy.Id, Assert.Single(inline.LoaiCongTyProvider.GetPaged(null, "Id = " + loaiCongTy.Id, "", 0, 10, out count)).Id);
			Assert.Equal(parent.Id, Assert.Single(inline.LoaiHoTroProvider.GetPaged(null, "Id = " + parent.Id, "", 0, 10, out count)).Id);
			Assert.Equal(loaiMatHang.Id, Assert.Single(inline.LoaiMatHangProvider.GetPaged(null, "Id = " + loaiMatHang.Id, "", 0, 10, out count)).Id);
			Assert.Equal(subMatHang.Id, Assert.Single(inline.SubMatHangProvider.GetPaged(null, "IdLoaiMatHang = " + loaiMatHang.Id, "", 0, 10, out count)).Id);
			Assert.Equal(matHang.Id, Assert.Single(inline.MatHangProvider.GetPaged(null, "IdSubMatHang = " + subMatHang.Id, null, 0, 10, out count)).Id);
			Assert.Equal(quangCao.Id, Assert.Single(inline.QuangCaoProvider.GetPaged(null, "Id = " + quangCao.Id, "", 0, 10, out count)).Id);
			// count holds the value from the last call, the QuangCao page.
			Assert.Equal(1, count);
		}
	}
}
