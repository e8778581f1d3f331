using System;
using System.Configuration;
using System.Data.Common;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Entities;
using Xunit;

// The tests share one database and the entity tracker, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiemChapNhanThe.Tests
{
	/// <summary>
	/// New rows for the tests, with names no other test uses.
	/// </summary>
	internal static class TestData
	{
		internal static readonly DateTime Day = new DateTime(2024, 5, 1, 10, 30, 0);

		internal static string Name()
		{
			return "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		/// <summary>
		/// The tests' connection string with a pool of one connection: a call that keeps its
		/// connection makes the next call time out.
		/// </summary>
		internal static string OnePooledConnection()
		{
			return ConfigurationManager.ConnectionStrings["DiemChapNhanThe.ConnectionString"].ConnectionString + ";Maximum Pool Size=1;Connection Timeout=2";
		}

		/// <summary>
		/// A BulkInsert that the server refuses (a key already taken), then two that succeed:
		/// each must give its connection back for the next.
		/// </summary>
		internal static void BulkInsertsInTurn<T>(Action<TList<T>> bulkInsert, T taken, Func<T> fresh) where T : IEntity
		{
			Assert.ThrowsAny<DbException>(() => bulkInsert(new TList<T> { taken }));
			bulkInsert(new TList<T> { fresh() });
			bulkInsert(new TList<T> { fresh() });
		}

		internal static LoaiHoTro NewLoaiHoTro()
		{
			LoaiHoTro entity = new LoaiHoTro();
			entity.TenLoaiHoTro = Name();
			entity.TrangThai = true;
			return entity;
		}

		internal static LoaiHoTro LoaiHoTro()
		{
			LoaiHoTro entity = NewLoaiHoTro();
			DataRepository.LoaiHoTroProvider.Insert(null, entity);
			return entity;
		}

		internal static HoTro NewHoTro(int idLoaiHoTro)
		{
			HoTro entity = new HoTro();
			entity.IdLoaiHoTro = idLoaiHoTro;
			entity.TenHoTro = Name();
			entity.DienThoai = Name();
			entity.Skype = Name();
			entity.TrangThai = true;
			return entity;
		}

		internal static QuangCao NewQuangCao(int idLoaiQuangCao)
		{
			QuangCao entity = new QuangCao();
			entity.IdLoaiQuangCao = idLoaiQuangCao;
			entity.TenQuangCao = Name();
			entity.ChuThich = Name();
			entity.DuongDan = "http://localhost/" + Name();
			entity.NgayCapNhat = Day;
			entity.TrangThai = true;
			return entity;
		}

		internal static LoaiMatHang NewLoaiMatHang()
		{
			LoaiMatHang entity = new LoaiMatHang();
			entity.TenMatHang = Name();
			entity.TrangThai = true;
			return entity;
		}

		internal static LoaiMatHang LoaiMatHang()
		{
			LoaiMatHang entity = NewLoaiMatHang();
			DataRepository.LoaiMatHangProvider.Insert(null, entity);
			return entity;
		}

		internal static SubMatHang NewSubMatHang(int idLoaiMatHang)
		{
			SubMatHang entity = new SubMatHang();
			entity.IdLoaiMatHang = idLoaiMatHang;
			entity.TenSubMatHang = Name();
			entity.TrangThai = true;
			return entity;
		}

		internal static DiaPhuong NewDiaPhuong()
		{
			DiaPhuong entity = new DiaPhuong();
			entity.TenDiaPhuong = Name();
			entity.TrangThai = true;
			return entity;
		}

		internal static LoaiCongTy NewLoaiCongTy()
		{
			LoaiCongTy entity = new LoaiCongTy();
			entity.TenLoaiCongTy = Name();
			entity.TrangThai = true;
			return entity;
		}

		/// <summary>
		/// A new MatHang whose parents are Source objects: a saved LoaiMatHang, the rest new.
		/// </summary>
		internal static MatHang NewMatHang()
		{
			MatHang entity = new MatHang();
			entity.IdDiaPhuongSource = NewDiaPhuong();
			entity.IdLoaiCongTySource = NewLoaiCongTy();
			entity.IdLoaiMatHangSource = LoaiMatHang();
			entity.IdSubMatHangSource = NewSubMatHang(entity.IdLoaiMatHangSource.Id);
			entity.TieuDe = Name();
			entity.NgayBatDau = Day;
			entity.NgayKetThuc = Day.AddDays(30);
			entity.PhanTram = 10;
			entity.TomTat = Name();
			entity.NoiDung = Name();
			entity.NgayCapNhat = Day;
			entity.TrangThai = true;
			return entity;
		}

		/// <summary>
		/// A MatHang saved with its four parents.
		/// </summary>
		internal static MatHang MatHang()
		{
			MatHang entity = NewMatHang();
			DataRepository.MatHangProvider.DeepSave(null, entity, DeepSaveType.ExcludeChildren);
			return entity;
		}
	}
}
