/*
 * Runs one pass through the back end. It saves a LoaiHoTro with two HoTro children and reads them
 * back by key, by filter and by page. It saves a MatHang with its four parent rows, reloads it
 * with them, sums up PhanTram over all MatHang rows, then deletes what it made.
 */
using System;
using System.Linq;
using brivalin;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Entities;

// What a caller of the back end does, through DataRepository (the database of the README).
LoaiHoTro loai = new LoaiHoTro { TenLoaiHoTro = "Ho tro the", TrangThai = true };
loai.HoTroCollection.Add(new HoTro { TenHoTro = "Lan", DienThoai = "0901000001", TrangThai = true });
loai.HoTroCollection.Add(new HoTro { TenHoTro = "Minh", DienThoai = "0901000002", Skype = "minh.ho.tro", TrangThai = true });
// The next line looks up HoTro rows by loai.Id, so it relies on this save setting that Id.
DataRepository.LoaiHoTroProvider.DeepSave(null, loai, DeepSaveType.IncludeChildren, typeof(TList<HoTro>));
Console.WriteLine("LoaiHoTro " + loai.Id + ": " + string.Join(", ", DataRepository.HoTroProvider.GetByIdLoaiHoTro(loai.Id).Select(h => h.Id + " " + h.TenHoTro)));

int count;
// Indexing [0] assumes the filter matches at least one row.
Console.WriteLine("Found: " + DataRepository.HoTroProvider.Find(null, "TenHoTro = 'Minh' AND IdLoaiHoTro = " + loai.Id, 0, 10, out count)[0].DienThoai);
// With a page size of 1 and rows ordered by TenHoTro, page 0 should hold Lan and page 1 Minh.
for (int page = 0; page < 2; page++)
	Console.WriteLine("Page " + page + ": " + DataRepository.HoTroProvider.GetPaged(null, "IdLoaiHoTro = " + loai.Id, "TenHoTro", page, 1, out count)[0].TenHoTro + " of " + count);

MatHang matHang = new MatHang { TieuDe = "Giam 20% the tin dung", NgayBatDau = DateTime.Today, NgayKetThuc = DateTime.Today.AddDays(30), PhanTram = 20, TomTat = "Uu dai", NoiDung = "Giam gia khi thanh toan bang the", NgayCapNhat = DateTime.Now, TrangThai = true };
matHang.IdDiaPhuongSource = new DiaPhuong { TenDiaPhuong = "Ha Noi", TrangThai = true };
matHang.IdLoaiCongTySource = new LoaiCongTy { TenLoaiCongTy = "Nha hang", TrangThai = true };
matHang.IdLoaiMatHangSource = new LoaiMatHang { TenMatHang = "Am thuc", TrangThai = true };
// LoaiMatHang is inserted first because the SubMatHang built next copies its Id into
// IdLoaiMatHang.
DataRepository.LoaiMatHangProvider.Insert(null, matHang.IdLoaiMatHangSource);
matHang.IdSubMatHangSource = new SubMatHang { IdLoaiMatHang = matHang.IdLoaiMatHangSource.Id, TenSubMatHang = "Lau", TrangThai = true };
DataRepository.MatHangProvider.DeepSave(null, matHang, DeepSaveType.ExcludeChildren);

MatHang loaded = DataRepository.MatHangProvider.GetById(matHang.Id);
DataRepository.MatHangProvider.DeepLoad(null, loaded, false, DeepLoadType.ExcludeChildren);
Console.WriteLine("MatHang " + loaded.Id + ": " + loaded.TieuDe + " in " + loaded.IdDiaPhuongSource.TenDiaPhuong + ", " + loaded.IdLoaiCongTySource.TenLoaiCongTy + ", " + loaded.IdLoaiMatHangSource.TenMatHang + "/" + loaded.IdSubMatHangSource.TenSubMatHang);

// The int.MaxValue page size asks for every row. Rows whose PhanTram is null are dropped, so the
// statistics cover only rows with a value.
double[] phanTram = DataRepository.MatHangProvider.GetAll(null, 0, int.MaxValue, out count).Where(m => m.PhanTram.HasValue).Select(m => (double)m.PhanTram.Value).ToArray();
double mean;
double stdDev = Statistics.StdDev(phanTram, out mean);
Console.WriteLine("PhanTram of " + phanTram.Length + " MatHang: mean " + mean + ", standard deviation " + stdDev);

// MatHang goes first, as it holds the Id columns of the other four rows. SubMatHang goes before
// LoaiMatHang, whose Id it also holds.
DataRepository.MatHangProvider.Delete(matHang.Id);
DataRepository.SubMatHangProvider.Delete(matHang.IdSubMatHang);
DataRepository.LoaiMatHangProvider.Delete(matHang.IdLoaiMatHang);
DataRepository.LoaiCongTyProvider.Delete(matHang.IdLoaiCongTy);
DataRepository.DiaPhuongProvider.Delete(matHang.IdDiaPhuong);
// Each HoTro is deleted before its LoaiHoTro, whose Id it holds in IdLoaiHoTro.
foreach (HoTro hoTro in loai.HoTroCollection)
	DataRepository.HoTroProvider.Delete(hoTro.Id);
Console.WriteLine("Deleted: " + DataRepository.LoaiHoTroProvider.Delete(loai.Id));
