-- Schema of the DiemChapNhanThe database on MariaDB, the stand-in for SQL Server: the eight
-- tables and the stored procedures the SqlClient providers call. Load it into a database named
-- dbo (see README.md), so that names such as dbo.HoTro_Insert resolve.
-- Procedures that return rows return the total count of matching rows as a second result set.
-- Inside a procedure a bare name is the parameter, so columns are written qualified.

SET NAMES utf8mb4;

CREATE TABLE DiaPhuong (
	Id INT NOT NULL AUTO_INCREMENT,
	TenDiaPhuong VARCHAR(255) NOT NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_DiaPhuong PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE LoaiCongTy (
	Id INT NOT NULL AUTO_INCREMENT,
	TenLoaiCongTy VARCHAR(255) NOT NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_LoaiCongTy PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE LoaiMatHang (
	Id INT NOT NULL AUTO_INCREMENT,
	TenMatHang VARCHAR(255) NOT NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_LoaiMatHang PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE LoaiHoTro (
	Id INT NOT NULL AUTO_INCREMENT,
	TenLoaiHoTro VARCHAR(255) NOT NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_LoaiHoTro PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE SubMatHang (
	Id INT NOT NULL AUTO_INCREMENT,
	IdLoaiMatHang INT NOT NULL,
	TenSubMatHang VARCHAR(255) NOT NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_SubMatHang PRIMARY KEY (Id),
	CONSTRAINT FK_SubMatHang_LoaiMatHang FOREIGN KEY (IdLoaiMatHang) REFERENCES LoaiMatHang (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE MatHang (
	Id INT NOT NULL AUTO_INCREMENT,
	IdLoaiMatHang INT NOT NULL,
	IdLoaiCongTy INT NOT NULL,
	IdDiaPhuong INT NOT NULL,
	IdSubMatHang INT NOT NULL,
	TieuDe VARCHAR(255) NOT NULL,
	NgayBatDau DATETIME NOT NULL,
	NgayKetThuc DATETIME NOT NULL,
	PhanTram INT NULL,
	DiemNoiBat VARCHAR(1000) NULL,
	DieuKienSuDung VARCHAR(1000) NULL,
	AnhDaiDien VARCHAR(255) NULL,
	TomTat VARCHAR(2000) NOT NULL,
	NoiDung TEXT NOT NULL,
	NgayCapNhat DATETIME NOT NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_MatHang PRIMARY KEY (Id),
	CONSTRAINT FK_MatHang_DiaPhuong FOREIGN KEY (IdDiaPhuong) REFERENCES DiaPhuong (Id),
	CONSTRAINT FK_MatHang_LoaiCongTy FOREIGN KEY (IdLoaiCongTy) REFERENCES LoaiCongTy (Id),
	CONSTRAINT FK_MatHang_LoaiMatHang FOREIGN KEY (IdLoaiMatHang) REFERENCES LoaiMatHang (Id),
	CONSTRAINT FK_MatHang_SubMatHang FOREIGN KEY (IdSubMatHang) REFERENCES SubMatHang (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE HoTro (
	Id INT NOT NULL AUTO_INCREMENT,
	IdLoaiHoTro INT NOT NULL,
	TenHoTro VARCHAR(255) NOT NULL,
	DienThoai VARCHAR(255) NOT NULL,
	Yahoo VARCHAR(255) NULL,
	Skype VARCHAR(255) NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_HoTro PRIMARY KEY (Id),
	CONSTRAINT FK_HoTro_LoaiHoTro FOREIGN KEY (IdLoaiHoTro) REFERENCES LoaiHoTro (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE QuangCao (
	Id INT NOT NULL AUTO_INCREMENT,
	IdLoaiQuangCao INT NOT NULL,
	TenQuangCao VARCHAR(255) NOT NULL,
	AnhDaiDien VARCHAR(255) NULL,
	ChuThich VARCHAR(1000) NOT NULL,
	DuongDan VARCHAR(255) NOT NULL,
	NgayCapNhat DATETIME NOT NULL,
	TrangThai BOOLEAN NOT NULL,
	CONSTRAINT PK_QuangCao PRIMARY KEY (Id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER //

-- DiaPhuong
CREATE PROCEDURE DiaPhuong_Insert(OUT Id INT, IN TenDiaPhuong VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO DiaPhuong (TenDiaPhuong, TrangThai) VALUES (TenDiaPhuong, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE DiaPhuong_Update(IN Id INT, IN TenDiaPhuong VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	UPDATE DiaPhuong SET DiaPhuong.TenDiaPhuong = TenDiaPhuong, DiaPhuong.TrangThai = TrangThai WHERE DiaPhuong.Id = Id;
END //
CREATE PROCEDURE DiaPhuong_Delete(IN Id INT)
BEGIN
	DELETE FROM DiaPhuong WHERE DiaPhuong.Id = Id;
END //
CREATE PROCEDURE DiaPhuong_GetById(IN Id INT)
BEGIN
	SELECT DiaPhuong.Id, DiaPhuong.TenDiaPhuong, DiaPhuong.TrangThai FROM DiaPhuong WHERE DiaPhuong.Id = Id;
	SELECT COUNT(*) FROM DiaPhuong WHERE DiaPhuong.Id = Id;
END //
CREATE PROCEDURE DiaPhuong_Get_List()
BEGIN
	SELECT DiaPhuong.Id, DiaPhuong.TenDiaPhuong, DiaPhuong.TrangThai FROM DiaPhuong ORDER BY DiaPhuong.Id;
	SELECT COUNT(*) FROM DiaPhuong;
END //
CREATE PROCEDURE DiaPhuong_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN TenDiaPhuong VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	SELECT DiaPhuong.Id, DiaPhuong.TenDiaPhuong, DiaPhuong.TrangThai FROM DiaPhuong
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR DiaPhuong.Id = Id) AND (TenDiaPhuong IS NULL OR DiaPhuong.TenDiaPhuong = TenDiaPhuong) AND (TrangThai IS NULL OR DiaPhuong.TrangThai = TrangThai))
		OR (SearchUsingOR AND (DiaPhuong.Id = Id OR DiaPhuong.TenDiaPhuong = TenDiaPhuong OR DiaPhuong.TrangThai = TrangThai));
	SELECT COUNT(*) FROM DiaPhuong
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR DiaPhuong.Id = Id) AND (TenDiaPhuong IS NULL OR DiaPhuong.TenDiaPhuong = TenDiaPhuong) AND (TrangThai IS NULL OR DiaPhuong.TrangThai = TrangThai))
		OR (SearchUsingOR AND (DiaPhuong.Id = Id OR DiaPhuong.TenDiaPhuong = TenDiaPhuong OR DiaPhuong.TrangThai = TrangThai));
END //
CREATE PROCEDURE DiaPhuong_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, TenDiaPhuong, TrangThai FROM DiaPhuong', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM DiaPhuong', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

-- LoaiCongTy
CREATE PROCEDURE LoaiCongTy_Insert(OUT Id INT, IN TenLoaiCongTy VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO LoaiCongTy (TenLoaiCongTy, TrangThai) VALUES (TenLoaiCongTy, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE LoaiCongTy_Update(IN Id INT, IN TenLoaiCongTy VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	UPDATE LoaiCongTy SET LoaiCongTy.TenLoaiCongTy = TenLoaiCongTy, LoaiCongTy.TrangThai = TrangThai WHERE LoaiCongTy.Id = Id;
END //
CREATE PROCEDURE LoaiCongTy_Delete(IN Id INT)
BEGIN
	DELETE FROM LoaiCongTy WHERE LoaiCongTy.Id = Id;
END //
CREATE PROCEDURE LoaiCongTy_GetById(IN Id INT)
BEGIN
	SELECT LoaiCongTy.Id, LoaiCongTy.TenLoaiCongTy, LoaiCongTy.TrangThai FROM LoaiCongTy WHERE LoaiCongTy.Id = Id;
	SELECT COUNT(*) FROM LoaiCongTy WHERE LoaiCongTy.Id = Id;
END //
CREATE PROCEDURE LoaiCongTy_Get_List()
BEGIN
	SELECT LoaiCongTy.Id, LoaiCongTy.TenLoaiCongTy, LoaiCongTy.TrangThai FROM LoaiCongTy ORDER BY LoaiCongTy.Id;
	SELECT COUNT(*) FROM LoaiCongTy;
END //
CREATE PROCEDURE LoaiCongTy_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN TenLoaiCongTy VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	SELECT LoaiCongTy.Id, LoaiCongTy.TenLoaiCongTy, LoaiCongTy.TrangThai FROM LoaiCongTy
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR LoaiCongTy.Id = Id) AND (TenLoaiCongTy IS NULL OR LoaiCongTy.TenLoaiCongTy = TenLoaiCongTy) AND (TrangThai IS NULL OR LoaiCongTy.TrangThai = TrangThai))
		OR (SearchUsingOR AND (LoaiCongTy.Id = Id OR LoaiCongTy.TenLoaiCongTy = TenLoaiCongTy OR LoaiCongTy.TrangThai = TrangThai));
	SELECT COUNT(*) FROM LoaiCongTy
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR LoaiCongTy.Id = Id) AND (TenLoaiCongTy IS NULL OR LoaiCongTy.TenLoaiCongTy = TenLoaiCongTy) AND (TrangThai IS NULL OR LoaiCongTy.TrangThai = TrangThai))
		OR (SearchUsingOR AND (LoaiCongTy.Id = Id OR LoaiCongTy.TenLoaiCongTy = TenLoaiCongTy OR LoaiCongTy.TrangThai = TrangThai));
END //
CREATE PROCEDURE LoaiCongTy_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, TenLoaiCongTy, TrangThai FROM LoaiCongTy', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM LoaiCongTy', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

-- LoaiMatHang
CREATE PROCEDURE LoaiMatHang_Insert(OUT Id INT, IN TenMatHang VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO LoaiMatHang (TenMatHang, TrangThai) VALUES (TenMatHang, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE LoaiMatHang_Update(IN Id INT, IN TenMatHang VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	UPDATE LoaiMatHang SET LoaiMatHang.TenMatHang = TenMatHang, LoaiMatHang.TrangThai = TrangThai WHERE LoaiMatHang.Id = Id;
END //
CREATE PROCEDURE LoaiMatHang_Delete(IN Id INT)
BEGIN
	DELETE FROM LoaiMatHang WHERE LoaiMatHang.Id = Id;
END //
CREATE PROCEDURE LoaiMatHang_GetById(IN Id INT)
BEGIN
	SELECT LoaiMatHang.Id, LoaiMatHang.TenMatHang, LoaiMatHang.TrangThai FROM LoaiMatHang WHERE LoaiMatHang.Id = Id;
	SELECT COUNT(*) FROM LoaiMatHang WHERE LoaiMatHang.Id = Id;
END //
CREATE PROCEDURE LoaiMatHang_Get_List()
BEGIN
	SELECT LoaiMatHang.Id, LoaiMatHang.TenMatHang, LoaiMatHang.TrangThai FROM LoaiMatHang ORDER BY LoaiMatHang.Id;
	SELECT COUNT(*) FROM LoaiMatHang;
END //
CREATE PROCEDURE LoaiMatHang_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN TenMatHang VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	SELECT LoaiMatHang.Id, LoaiMatHang.TenMatHang, LoaiMatHang.TrangThai FROM LoaiMatHang
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR LoaiMatHang.Id = Id) AND (TenMatHang IS NULL OR LoaiMatHang.TenMatHang = TenMatHang) AND (TrangThai IS NULL OR LoaiMatHang.TrangThai = TrangThai))
		OR (SearchUsingOR AND (LoaiMatHang.Id = Id OR LoaiMatHang.TenMatHang = TenMatHang OR LoaiMatHang.TrangThai = TrangThai));
	SELECT COUNT(*) FROM LoaiMatHang
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR LoaiMatHang.Id = Id) AND (TenMatHang IS NULL OR LoaiMatHang.TenMatHang = TenMatHang) AND (TrangThai IS NULL OR LoaiMatHang.TrangThai = TrangThai))
		OR (SearchUsingOR AND (LoaiMatHang.Id = Id OR LoaiMatHang.TenMatHang = TenMatHang OR LoaiMatHang.TrangThai = TrangThai));
END //
CREATE PROCEDURE LoaiMatHang_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, TenMatHang, TrangThai FROM LoaiMatHang', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM LoaiMatHang', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

-- LoaiHoTro
CREATE PROCEDURE LoaiHoTro_Insert(OUT Id INT, IN TenLoaiHoTro VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO LoaiHoTro (TenLoaiHoTro, TrangThai) VALUES (TenLoaiHoTro, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE LoaiHoTro_Update(IN Id INT, IN TenLoaiHoTro VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	UPDATE LoaiHoTro SET LoaiHoTro.TenLoaiHoTro = TenLoaiHoTro, LoaiHoTro.TrangThai = TrangThai WHERE LoaiHoTro.Id = Id;
END //
CREATE PROCEDURE LoaiHoTro_Delete(IN Id INT)
BEGIN
	DELETE FROM LoaiHoTro WHERE LoaiHoTro.Id = Id;
END //
CREATE PROCEDURE LoaiHoTro_GetById(IN Id INT)
BEGIN
	SELECT LoaiHoTro.Id, LoaiHoTro.TenLoaiHoTro, LoaiHoTro.TrangThai FROM LoaiHoTro WHERE LoaiHoTro.Id = Id;
	SELECT COUNT(*) FROM LoaiHoTro WHERE LoaiHoTro.Id = Id;
END //
CREATE PROCEDURE LoaiHoTro_Get_List()
BEGIN
	SELECT LoaiHoTro.Id, LoaiHoTro.TenLoaiHoTro, LoaiHoTro.TrangThai FROM LoaiHoTro ORDER BY LoaiHoTro.Id;
	SELECT COUNT(*) FROM LoaiHoTro;
END //
CREATE PROCEDURE LoaiHoTro_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN TenLoaiHoTro VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	SELECT LoaiHoTro.Id, LoaiHoTro.TenLoaiHoTro, LoaiHoTro.TrangThai FROM LoaiHoTro
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR LoaiHoTro.Id = Id) AND (TenLoaiHoTro IS NULL OR LoaiHoTro.TenLoaiHoTro = TenLoaiHoTro) AND (TrangThai IS NULL OR LoaiHoTro.TrangThai = TrangThai))
		OR (SearchUsingOR AND (LoaiHoTro.Id = Id OR LoaiHoTro.TenLoaiHoTro = TenLoaiHoTro OR LoaiHoTro.TrangThai = TrangThai));
	SELECT COUNT(*) FROM LoaiHoTro
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR LoaiHoTro.Id = Id) AND (TenLoaiHoTro IS NULL OR LoaiHoTro.TenLoaiHoTro = TenLoaiHoTro) AND (TrangThai IS NULL OR LoaiHoTro.TrangThai = TrangThai))
		OR (SearchUsingOR AND (LoaiHoTro.Id = Id OR LoaiHoTro.TenLoaiHoTro = TenLoaiHoTro OR LoaiHoTro.TrangThai = TrangThai));
END //
CREATE PROCEDURE LoaiHoTro_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, TenLoaiHoTro, TrangThai FROM LoaiHoTro', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM LoaiHoTro', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

-- SubMatHang
CREATE PROCEDURE SubMatHang_Insert(OUT Id INT, IN IdLoaiMatHang INT, IN TenSubMatHang VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO SubMatHang (IdLoaiMatHang, TenSubMatHang, TrangThai) VALUES (IdLoaiMatHang, TenSubMatHang, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE SubMatHang_Update(IN Id INT, IN IdLoaiMatHang INT, IN TenSubMatHang VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	UPDATE SubMatHang SET SubMatHang.IdLoaiMatHang = IdLoaiMatHang, SubMatHang.TenSubMatHang = TenSubMatHang, SubMatHang.TrangThai = TrangThai WHERE SubMatHang.Id = Id;
END //
CREATE PROCEDURE SubMatHang_Delete(IN Id INT)
BEGIN
	DELETE FROM SubMatHang WHERE SubMatHang.Id = Id;
END //
CREATE PROCEDURE SubMatHang_GetById(IN Id INT)
BEGIN
	SELECT SubMatHang.Id, SubMatHang.IdLoaiMatHang, SubMatHang.TenSubMatHang, SubMatHang.TrangThai FROM SubMatHang WHERE SubMatHang.Id = Id;
	SELECT COUNT(*) FROM SubMatHang WHERE SubMatHang.Id = Id;
END //
CREATE PROCEDURE SubMatHang_Get_List()
BEGIN
	SELECT SubMatHang.Id, SubMatHang.IdLoaiMatHang, SubMatHang.TenSubMatHang, SubMatHang.TrangThai FROM SubMatHang ORDER BY SubMatHang.Id;
	SELECT COUNT(*) FROM SubMatHang;
END //
CREATE PROCEDURE SubMatHang_GetByIdLoaiMatHang(IN IdLoaiMatHang INT)
BEGIN
	SELECT SubMatHang.Id, SubMatHang.IdLoaiMatHang, SubMatHang.TenSubMatHang, SubMatHang.TrangThai FROM SubMatHang WHERE SubMatHang.IdLoaiMatHang = IdLoaiMatHang;
	SELECT COUNT(*) FROM SubMatHang WHERE SubMatHang.IdLoaiMatHang = IdLoaiMatHang;
END //
CREATE PROCEDURE SubMatHang_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN IdLoaiMatHang INT, IN TenSubMatHang VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	SELECT SubMatHang.Id, SubMatHang.IdLoaiMatHang, SubMatHang.TenSubMatHang, SubMatHang.TrangThai FROM SubMatHang
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR SubMatHang.Id = Id) AND (IdLoaiMatHang IS NULL OR SubMatHang.IdLoaiMatHang = IdLoaiMatHang) AND (TenSubMatHang IS NULL OR SubMatHang.TenSubMatHang = TenSubMatHang) AND (TrangThai IS NULL OR SubMatHang.TrangThai = TrangThai))
		OR (SearchUsingOR AND (SubMatHang.Id = Id OR SubMatHang.IdLoaiMatHang = IdLoaiMatHang OR SubMatHang.TenSubMatHang = TenSubMatHang OR SubMatHang.TrangThai = TrangThai));
	SELECT COUNT(*) FROM SubMatHang
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR SubMatHang.Id = Id) AND (IdLoaiMatHang IS NULL OR SubMatHang.IdLoaiMatHang = IdLoaiMatHang) AND (TenSubMatHang IS NULL OR SubMatHang.TenSubMatHang = TenSubMatHang) AND (TrangThai IS NULL OR SubMatHang.TrangThai = TrangThai))
		OR (SearchUsingOR AND (SubMatHang.Id = Id OR SubMatHang.IdLoaiMatHang = IdLoaiMatHang OR SubMatHang.TenSubMatHang = TenSubMatHang OR SubMatHang.TrangThai = TrangThai));
END //
CREATE PROCEDURE SubMatHang_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, IdLoaiMatHang, TenSubMatHang, TrangThai FROM SubMatHang', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM SubMatHang', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

-- MatHang
CREATE PROCEDURE MatHang_Insert(OUT Id INT, IN IdLoaiMatHang INT, IN IdLoaiCongTy INT, IN IdDiaPhuong INT, IN IdSubMatHang INT, IN TieuDe VARCHAR(255), IN NgayBatDau DATETIME, IN NgayKetThuc DATETIME, IN PhanTram INT, IN DiemNoiBat VARCHAR(1000), IN DieuKienSuDung VARCHAR(1000), IN AnhDaiDien VARCHAR(255), IN TomTat VARCHAR(2000), IN NoiDung TEXT, IN NgayCapNhat DATETIME, IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO MatHang (IdLoaiMatHang, IdLoaiCongTy, IdDiaPhuong, IdSubMatHang, TieuDe, NgayBatDau, NgayKetThuc, PhanTram, DiemNoiBat, DieuKienSuDung, AnhDaiDien, TomTat, NoiDung, NgayCapNhat, TrangThai) VALUES (IdLoaiMatHang, IdLoaiCongTy, IdDiaPhuong, IdSubMatHang, TieuDe, NgayBatDau, NgayKetThuc, PhanTram, DiemNoiBat, DieuKienSuDung, AnhDaiDien, TomTat, NoiDung, NgayCapNhat, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE MatHang_Update(IN Id INT, IN IdLoaiMatHang INT, IN IdLoaiCongTy INT, IN IdDiaPhuong INT, IN IdSubMatHang INT, IN TieuDe VARCHAR(255), IN NgayBatDau DATETIME, IN NgayKetThuc DATETIME, IN PhanTram INT, IN DiemNoiBat VARCHAR(1000), IN DieuKienSuDung VARCHAR(1000), IN AnhDaiDien VARCHAR(255), IN TomTat VARCHAR(2000), IN NoiDung TEXT, IN NgayCapNhat DATETIME, IN TrangThai BOOLEAN)
BEGIN
	UPDATE MatHang SET MatHang.IdLoaiMatHang = IdLoaiMatHang, MatHang.IdLoaiCongTy = IdLoaiCongTy, MatHang.IdDiaPhuong = IdDiaPhuong, MatHang.IdSubMatHang = IdSubMatHang, MatHang.TieuDe = TieuDe, MatHang.NgayBatDau = NgayBatDau, MatHang.NgayKetThuc = NgayKetThuc, MatHang.PhanTram = PhanTram, MatHang.DiemNoiBat = DiemNoiBat, MatHang.DieuKienSuDung = DieuKienSuDung, MatHang.AnhDaiDien = AnhDaiDien, MatHang.TomTat = TomTat, MatHang.NoiDung = NoiDung, MatHang.NgayCapNhat = NgayCapNhat, MatHang.TrangThai = TrangThai WHERE MatHang.Id = Id;
END //
CREATE PROCEDURE MatHang_Delete(IN Id INT)
BEGIN
	DELETE FROM MatHang WHERE MatHang.Id = Id;
END //
CREATE PROCEDURE MatHang_GetById(IN Id INT)
BEGIN
	SELECT MatHang.Id, MatHang.IdLoaiMatHang, MatHang.IdLoaiCongTy, MatHang.IdDiaPhuong, MatHang.IdSubMatHang, MatHang.TieuDe, MatHang.NgayBatDau, MatHang.NgayKetThuc, MatHang.PhanTram, MatHang.DiemNoiBat, MatHang.DieuKienSuDung, MatHang.AnhDaiDien, MatHang.TomTat, MatHang.NoiDung, MatHang.NgayCapNhat, MatHang.TrangThai FROM MatHang WHERE MatHang.Id = Id;
	SELECT COUNT(*) FROM MatHang WHERE MatHang.Id = Id;
END //
CREATE PROCEDURE MatHang_Get_List()
BEGIN
	SELECT MatHang.Id, MatHang.IdLoaiMatHang, MatHang.IdLoaiCongTy, MatHang.IdDiaPhuong, MatHang.IdSubMatHang, MatHang.TieuDe, MatHang.NgayBatDau, MatHang.NgayKetThuc, MatHang.PhanTram, MatHang.DiemNoiBat, MatHang.DieuKienSuDung, MatHang.AnhDaiDien, MatHang.TomTat, MatHang.NoiDung, MatHang.NgayCapNhat, MatHang.TrangThai FROM MatHang ORDER BY MatHang.Id;
	SELECT COUNT(*) FROM MatHang;
END //
CREATE PROCEDURE MatHang_GetByIdDiaPhuong(IN IdDiaPhuong INT)
BEGIN
	SELECT MatHang.Id, MatHang.IdLoaiMatHang, MatHang.IdLoaiCongTy, MatHang.IdDiaPhuong, MatHang.IdSubMatHang, MatHang.TieuDe, MatHang.NgayBatDau, MatHang.NgayKetThuc, MatHang.PhanTram, MatHang.DiemNoiBat, MatHang.DieuKienSuDung, MatHang.AnhDaiDien, MatHang.TomTat, MatHang.NoiDung, MatHang.NgayCapNhat, MatHang.TrangThai FROM MatHang WHERE MatHang.IdDiaPhuong = IdDiaPhuong;
	SELECT COUNT(*) FROM MatHang WHERE MatHang.IdDiaPhuong = IdDiaPhuong;
END //
CREATE PROCEDURE MatHang_GetByIdLoaiCongTy(IN IdLoaiCongTy INT)
BEGIN
	SELECT MatHang.Id, MatHang.IdLoaiMatHang, MatHang.IdLoaiCongTy, MatHang.IdDiaPhuong, MatHang.IdSubMatHang, MatHang.TieuDe, MatHang.NgayBatDau, MatHang.NgayKetThuc, MatHang.PhanTram, MatHang.DiemNoiBat, MatHang.DieuKienSuDung, MatHang.AnhDaiDien, MatHang.TomTat, MatHang.NoiDung, MatHang.NgayCapNhat, MatHang.TrangThai FROM MatHang WHERE MatHang.IdLoaiCongTy = IdLoaiCongTy;
	SELECT COUNT(*) FROM MatHang WHERE MatHang.IdLoaiCongTy = IdLoaiCongTy;
END //
CREATE PROCEDURE MatHang_GetByIdLoaiMatHang(IN IdLoaiMatHang INT)
BEGIN
	SELECT MatHang.Id, MatHang.IdLoaiMatHang, MatHang.IdLoaiCongTy, MatHang.IdDiaPhuong, MatHang.IdSubMatHang, MatHang.TieuDe, MatHang.NgayBatDau, MatHang.NgayKetThuc, MatHang.PhanTram, MatHang.DiemNoiBat, MatHang.DieuKienSuDung, MatHang.AnhDaiDien, MatHang.TomTat, MatHang.NoiDung, MatHang.NgayCapNhat, MatHang.TrangThai FROM MatHang WHERE MatHang.IdLoaiMatHang = IdLoaiMatHang;
	SELECT COUNT(*) FROM MatHang WHERE MatHang.IdLoaiMatHang = IdLoaiMatHang;
END //
CREATE PROCEDURE MatHang_GetByIdSubMatHang(IN IdSubMatHang INT)
BEGIN
	SELECT MatHang.Id, MatHang.IdLoaiMatHang, MatHang.IdLoaiCongTy, MatHang.IdDiaPhuong, MatHang.IdSubMatHang, MatHang.TieuDe, MatHang.NgayBatDau, MatHang.NgayKetThuc, MatHang.PhanTram, MatHang.DiemNoiBat, MatHang.DieuKienSuDung, MatHang.AnhDaiDien, MatHang.TomTat, MatHang.NoiDung, MatHang.NgayCapNhat, MatHang.TrangThai FROM MatHang WHERE MatHang.IdSubMatHang = IdSubMatHang;
	SELECT COUNT(*) FROM MatHang WHERE MatHang.IdSubMatHang = IdSubMatHang;
END //
CREATE PROCEDURE MatHang_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN IdLoaiMatHang INT, IN IdLoaiCongTy INT, IN IdDiaPhuong INT, IN IdSubMatHang INT, IN TieuDe VARCHAR(255), IN NgayBatDau DATETIME, IN NgayKetThuc DATETIME, IN PhanTram INT, IN DiemNoiBat VARCHAR(1000), IN DieuKienSuDung VARCHAR(1000), IN AnhDaiDien VARCHAR(255), IN TomTat VARCHAR(2000), IN NoiDung TEXT, IN NgayCapNhat DATETIME, IN TrangThai BOOLEAN)
BEGIN
	SELECT MatHang.Id, MatHang.IdLoaiMatHang, MatHang.IdLoaiCongTy, MatHang.IdDiaPhuong, MatHang.IdSubMatHang, MatHang.TieuDe, MatHang.NgayBatDau, MatHang.NgayKetThuc, MatHang.PhanTram, MatHang.DiemNoiBat, MatHang.DieuKienSuDung, MatHang.AnhDaiDien, MatHang.TomTat, MatHang.NoiDung, MatHang.NgayCapNhat, MatHang.TrangThai FROM MatHang
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR MatHang.Id = Id) AND (IdLoaiMatHang IS NULL OR MatHang.IdLoaiMatHang = IdLoaiMatHang) AND (IdLoaiCongTy IS NULL OR MatHang.IdLoaiCongTy = IdLoaiCongTy) AND (IdDiaPhuong IS NULL OR MatHang.IdDiaPhuong = IdDiaPhuong) AND (IdSubMatHang IS NULL OR MatHang.IdSubMatHang = IdSubMatHang) AND (TieuDe IS NULL OR MatHang.TieuDe = TieuDe) AND (NgayBatDau IS NULL OR MatHang.NgayBatDau = NgayBatDau) AND (NgayKetThuc IS NULL OR MatHang.NgayKetThuc = NgayKetThuc) AND (PhanTram IS NULL OR MatHang.PhanTram = PhanTram) AND (DiemNoiBat IS NULL OR MatHang.DiemNoiBat = DiemNoiBat) AND (DieuKienSuDung IS NULL OR MatHang.DieuKienSuDung = DieuKienSuDung) AND (AnhDaiDien IS NULL OR MatHang.AnhDaiDien = AnhDaiDien) AND (TomTat IS NULL OR MatHang.TomTat = TomTat) AND (NoiDung IS NULL OR MatHang.NoiDung = NoiDung) AND (NgayCapNhat IS NULL OR MatHang.NgayCapNhat = NgayCapNhat) AND (TrangThai IS NULL OR MatHang.TrangThai = TrangThai))
		OR (SearchUsingOR AND (MatHang.Id = Id OR MatHang.IdLoaiMatHang = IdLoaiMatHang OR MatHang.IdLoaiCongTy = IdLoaiCongTy OR MatHang.IdDiaPhuong = IdDiaPhuong OR MatHang.IdSubMatHang = IdSubMatHang OR MatHang.TieuDe = TieuDe OR MatHang.NgayBatDau = NgayBatDau OR MatHang.NgayKetThuc = NgayKetThuc OR MatHang.PhanTram = PhanTram OR MatHang.DiemNoiBat = DiemNoiBat OR MatHang.DieuKienSuDung = DieuKienSuDung OR MatHang.AnhDaiDien = AnhDaiDien OR MatHang.TomTat = TomTat OR MatHang.NoiDung = NoiDung OR MatHang.NgayCapNhat = NgayCapNhat OR MatHang.TrangThai = TrangThai));
	SELECT COUNT(*) FROM MatHang
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR MatHang.Id = Id) AND (IdLoaiMatHang IS NULL OR MatHang.IdLoaiMatHang = IdLoaiMatHang) AND (IdLoaiCongTy IS NULL OR MatHang.IdLoaiCongTy = IdLoaiCongTy) AND (IdDiaPhuong IS NULL OR MatHang.IdDiaPhuong = IdDiaPhuong) AND (IdSubMatHang IS NULL OR MatHang.IdSubMatHang = IdSubMatHang) AND (TieuDe IS NULL OR MatHang.TieuDe = TieuDe) AND (NgayBatDau IS NULL OR MatHang.NgayBatDau = NgayBatDau) AND (NgayKetThuc IS NULL OR MatHang.NgayKetThuc = NgayKetThuc) AND (PhanTram IS NULL OR MatHang.PhanTram = PhanTram) AND (DiemNoiBat IS NULL OR MatHang.DiemNoiBat = DiemNoiBat) AND (DieuKienSuDung IS NULL OR MatHang.DieuKienSuDung = DieuKienSuDung) AND (AnhDaiDien IS NULL OR MatHang.AnhDaiDien = AnhDaiDien) AND (TomTat IS NULL OR MatHang.TomTat = TomTat) AND (NoiDung IS NULL OR MatHang.NoiDung = NoiDung) AND (NgayCapNhat IS NULL OR MatHang.NgayCapNhat = NgayCapNhat) AND (TrangThai IS NULL OR MatHang.TrangThai = TrangThai))
		OR (SearchUsingOR AND (MatHang.Id = Id OR MatHang.IdLoaiMatHang = IdLoaiMatHang OR MatHang.IdLoaiCongTy = IdLoaiCongTy OR MatHang.IdDiaPhuong = IdDiaPhuong OR MatHang.IdSubMatHang = IdSubMatHang OR MatHang.TieuDe = TieuDe OR MatHang.NgayBatDau = NgayBatDau OR MatHang.NgayKetThuc = NgayKetThuc OR MatHang.PhanTram = PhanTram OR MatHang.DiemNoiBat = DiemNoiBat OR MatHang.DieuKienSuDung = DieuKienSuDung OR MatHang.AnhDaiDien = AnhDaiDien OR MatHang.TomTat = TomTat OR MatHang.NoiDung = NoiDung OR MatHang.NgayCapNhat = NgayCapNhat OR MatHang.TrangThai = TrangThai));
END //
CREATE PROCEDURE MatHang_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, IdLoaiMatHang, IdLoaiCongTy, IdDiaPhuong, IdSubMatHang, TieuDe, NgayBatDau, NgayKetThuc, PhanTram, DiemNoiBat, DieuKienSuDung, AnhDaiDien, TomTat, NoiDung, NgayCapNhat, TrangThai FROM MatHang', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM MatHang', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

-- HoTro
CREATE PROCEDURE HoTro_Insert(OUT Id INT, IN IdLoaiHoTro INT, IN TenHoTro VARCHAR(255), IN DienThoai VARCHAR(255), IN Yahoo VARCHAR(255), IN Skype VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO HoTro (IdLoaiHoTro, TenHoTro, DienThoai, Yahoo, Skype, TrangThai) VALUES (IdLoaiHoTro, TenHoTro, DienThoai, Yahoo, Skype, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE HoTro_Update(IN Id INT, IN IdLoaiHoTro INT, IN TenHoTro VARCHAR(255), IN DienThoai VARCHAR(255), IN Yahoo VARCHAR(255), IN Skype VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	UPDATE HoTro SET HoTro.IdLoaiHoTro = IdLoaiHoTro, HoTro.TenHoTro = TenHoTro, HoTro.DienThoai = DienThoai, HoTro.Yahoo = Yahoo, HoTro.Skype = Skype, HoTro.TrangThai = TrangThai WHERE HoTro.Id = Id;
END //
CREATE PROCEDURE HoTro_Delete(IN Id INT)
BEGIN
	DELETE FROM HoTro WHERE HoTro.Id = Id;
END //
CREATE PROCEDURE HoTro_GetById(IN Id INT)
BEGIN
	SELECT HoTro.Id, HoTro.IdLoaiHoTro, HoTro.TenHoTro, HoTro.DienThoai, HoTro.Yahoo, HoTro.Skype, HoTro.TrangThai FROM HoTro WHERE HoTro.Id = Id;
	SELECT COUNT(*) FROM HoTro WHERE HoTro.Id = Id;
END //
CREATE PROCEDURE HoTro_Get_List()
BEGIN
	SELECT HoTro.Id, HoTro.IdLoaiHoTro, HoTro.TenHoTro, HoTro.DienThoai, HoTro.Yahoo, HoTro.Skype, HoTro.TrangThai FROM HoTro ORDER BY HoTro.Id;
	SELECT COUNT(*) FROM HoTro;
END //
CREATE PROCEDURE HoTro_GetByIdLoaiHoTro(IN IdLoaiHoTro INT)
BEGIN
	SELECT HoTro.Id, HoTro.IdLoaiHoTro, HoTro.TenHoTro, HoTro.DienThoai, HoTro.Yahoo, HoTro.Skype, HoTro.TrangThai FROM HoTro WHERE HoTro.IdLoaiHoTro = IdLoaiHoTro;
	SELECT COUNT(*) FROM HoTro WHERE HoTro.IdLoaiHoTro = IdLoaiHoTro;
END //
CREATE PROCEDURE HoTro_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN IdLoaiHoTro INT, IN TenHoTro VARCHAR(255), IN DienThoai VARCHAR(255), IN Yahoo VARCHAR(255), IN Skype VARCHAR(255), IN TrangThai BOOLEAN)
BEGIN
	SELECT HoTro.Id, HoTro.IdLoaiHoTro, HoTro.TenHoTro, HoTro.DienThoai, HoTro.Yahoo, HoTro.Skype, HoTro.TrangThai FROM HoTro
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR HoTro.Id = Id) AND (IdLoaiHoTro IS NULL OR HoTro.IdLoaiHoTro = IdLoaiHoTro) AND (TenHoTro IS NULL OR HoTro.TenHoTro = TenHoTro) AND (DienThoai IS NULL OR HoTro.DienThoai = DienThoai) AND (Yahoo IS NULL OR HoTro.Yahoo = Yahoo) AND (Skype IS NULL OR HoTro.Skype = Skype) AND (TrangThai IS NULL OR HoTro.TrangThai = TrangThai))
		OR (SearchUsingOR AND (HoTro.Id = Id OR HoTro.IdLoaiHoTro = IdLoaiHoTro OR HoTro.TenHoTro = TenHoTro OR HoTro.DienThoai = DienThoai OR HoTro.Yahoo = Yahoo OR HoTro.Skype = Skype OR HoTro.TrangThai = TrangThai));
	SELECT COUNT(*) FROM HoTro
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR HoTro.Id = Id) AND (IdLoaiHoTro IS NULL OR HoTro.IdLoaiHoTro = IdLoaiHoTro) AND (TenHoTro IS NULL OR HoTro.TenHoTro = TenHoTro) AND (DienThoai IS NULL OR HoTro.DienThoai = DienThoai) AND (Yahoo IS NULL OR HoTro.Yahoo = Yahoo) AND (Skype IS NULL OR HoTro.Skype = Skype) AND (TrangThai IS NULL OR HoTro.TrangThai = TrangThai))
		OR (SearchUsingOR AND (HoTro.Id = Id OR HoTro.IdLoaiHoTro = IdLoaiHoTro OR HoTro.TenHoTro = TenHoTro OR HoTro.DienThoai = DienThoai OR HoTro.Yahoo = Yahoo OR HoTro.Skype = Skype OR HoTro.TrangThai = TrangThai));
END //
CREATE PROCEDURE HoTro_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, IdLoaiHoTro, TenHoTro, DienThoai, Yahoo, Skype, TrangThai FROM HoTro', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM HoTro', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

-- QuangCao
CREATE PROCEDURE QuangCao_Insert(OUT Id INT, IN IdLoaiQuangCao INT, IN TenQuangCao VARCHAR(255), IN AnhDaiDien VARCHAR(255), IN ChuThich VARCHAR(1000), IN DuongDan VARCHAR(255), IN NgayCapNhat DATETIME, IN TrangThai BOOLEAN)
BEGIN
	INSERT INTO QuangCao (IdLoaiQuangCao, TenQuangCao, AnhDaiDien, ChuThich, DuongDan, NgayCapNhat, TrangThai) VALUES (IdLoaiQuangCao, TenQuangCao, AnhDaiDien, ChuThich, DuongDan, NgayCapNhat, TrangThai);
	SET Id = LAST_INSERT_ID();
END //
CREATE PROCEDURE QuangCao_Update(IN Id INT, IN IdLoaiQuangCao INT, IN TenQuangCao VARCHAR(255), IN AnhDaiDien VARCHAR(255), IN ChuThich VARCHAR(1000), IN DuongDan VARCHAR(255), IN NgayCapNhat DATETIME, IN TrangThai BOOLEAN)
BEGIN
	UPDATE QuangCao SET QuangCao.IdLoaiQuangCao = IdLoaiQuangCao, QuangCao.TenQuangCao = TenQuangCao, QuangCao.AnhDaiDien = AnhDaiDien, QuangCao.ChuThich = ChuThich, QuangCao.DuongDan = DuongDan, QuangCao.NgayCapNhat = NgayCapNhat, QuangCao.TrangThai = TrangThai WHERE QuangCao.Id = Id;
END //
CREATE PROCEDURE QuangCao_Delete(IN Id INT)
BEGIN
	DELETE FROM QuangCao WHERE QuangCao.Id = Id;
END //
CREATE PROCEDURE QuangCao_GetById(IN Id INT)
BEGIN
	SELECT QuangCao.Id, QuangCao.IdLoaiQuangCao, QuangCao.TenQuangCao, QuangCao.AnhDaiDien, QuangCao.ChuThich, QuangCao.DuongDan, QuangCao.NgayCapNhat, QuangCao.TrangThai FROM QuangCao WHERE QuangCao.Id = Id;
	SELECT COUNT(*) FROM QuangCao WHERE QuangCao.Id = Id;
END //
CREATE PROCEDURE QuangCao_Get_List()
BEGIN
	SELECT QuangCao.Id, QuangCao.IdLoaiQuangCao, QuangCao.TenQuangCao, QuangCao.AnhDaiDien, QuangCao.ChuThich, QuangCao.DuongDan, QuangCao.NgayCapNhat, QuangCao.TrangThai FROM QuangCao ORDER BY QuangCao.Id;
	SELECT COUNT(*) FROM QuangCao;
END //
CREATE PROCEDURE QuangCao_GetByIdLoaiQuangCao(IN IdLoaiQuangCao INT)
BEGIN
	SELECT QuangCao.Id, QuangCao.IdLoaiQuangCao, QuangCao.TenQuangCao, QuangCao.AnhDaiDien, QuangCao.ChuThich, QuangCao.DuongDan, QuangCao.NgayCapNhat, QuangCao.TrangThai FROM QuangCao WHERE QuangCao.IdLoaiQuangCao = IdLoaiQuangCao;
	SELECT COUNT(*) FROM QuangCao WHERE QuangCao.IdLoaiQuangCao = IdLoaiQuangCao;
END //
CREATE PROCEDURE QuangCao_Find(IN SearchUsingOR BOOLEAN, IN Id INT, IN IdLoaiQuangCao INT, IN TenQuangCao VARCHAR(255), IN AnhDaiDien VARCHAR(255), IN ChuThich VARCHAR(1000), IN DuongDan VARCHAR(255), IN NgayCapNhat DATETIME, IN TrangThai BOOLEAN)
BEGIN
	SELECT QuangCao.Id, QuangCao.IdLoaiQuangCao, QuangCao.TenQuangCao, QuangCao.AnhDaiDien, QuangCao.ChuThich, QuangCao.DuongDan, QuangCao.NgayCapNhat, QuangCao.TrangThai FROM QuangCao
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR QuangCao.Id = Id) AND (IdLoaiQuangCao IS NULL OR QuangCao.IdLoaiQuangCao = IdLoaiQuangCao) AND (TenQuangCao IS NULL OR QuangCao.TenQuangCao = TenQuangCao) AND (AnhDaiDien IS NULL OR QuangCao.AnhDaiDien = AnhDaiDien) AND (ChuThich IS NULL OR QuangCao.ChuThich = ChuThich) AND (DuongDan IS NULL OR QuangCao.DuongDan = DuongDan) AND (NgayCapNhat IS NULL OR QuangCao.NgayCapNhat = NgayCapNhat) AND (TrangThai IS NULL OR QuangCao.TrangThai = TrangThai))
		OR (SearchUsingOR AND (QuangCao.Id = Id OR QuangCao.IdLoaiQuangCao = IdLoaiQuangCao OR QuangCao.TenQuangCao = TenQuangCao OR QuangCao.AnhDaiDien = AnhDaiDien OR QuangCao.ChuThich = ChuThich OR QuangCao.DuongDan = DuongDan OR QuangCao.NgayCapNhat = NgayCapNhat OR QuangCao.TrangThai = TrangThai));
	SELECT COUNT(*) FROM QuangCao
		WHERE (NOT SearchUsingOR AND (Id IS NULL OR QuangCao.Id = Id) AND (IdLoaiQuangCao IS NULL OR QuangCao.IdLoaiQuangCao = IdLoaiQuangCao) AND (TenQuangCao IS NULL OR QuangCao.TenQuangCao = TenQuangCao) AND (AnhDaiDien IS NULL OR QuangCao.AnhDaiDien = AnhDaiDien) AND (ChuThich IS NULL OR QuangCao.ChuThich = ChuThich) AND (DuongDan IS NULL OR QuangCao.DuongDan = DuongDan) AND (NgayCapNhat IS NULL OR QuangCao.NgayCapNhat = NgayCapNhat) AND (TrangThai IS NULL OR QuangCao.TrangThai = TrangThai))
		OR (SearchUsingOR AND (QuangCao.Id = Id OR QuangCao.IdLoaiQuangCao = IdLoaiQuangCao OR QuangCao.TenQuangCao = TenQuangCao OR QuangCao.AnhDaiDien = AnhDaiDien OR QuangCao.ChuThich = ChuThich OR QuangCao.DuongDan = DuongDan OR QuangCao.NgayCapNhat = NgayCapNhat OR QuangCao.TrangThai = TrangThai));
END //
CREATE PROCEDURE QuangCao_GetPaged(IN WhereClause TEXT, IN OrderBy TEXT, IN PageIndex INT, IN PageSize INT)
BEGIN
	DECLARE filter TEXT DEFAULT IF(IFNULL(WhereClause, '') = '', '', CONCAT(' WHERE ', WhereClause));
	SET @pagedQuery = CONCAT('SELECT Id, IdLoaiQuangCao, TenQuangCao, AnhDaiDien, ChuThich, DuongDan, NgayCapNhat, TrangThai FROM QuangCao', filter, ' ORDER BY ', IF(IFNULL(OrderBy, '') = '', 'Id', OrderBy), ' LIMIT ?, ?');
	SET @pageOffset = PageIndex * PageSize;
	SET @pageSize = PageSize;
	PREPARE pagedStatement FROM @pagedQuery;
	EXECUTE pagedStatement USING @pageOffset, @pageSize;
	DEALLOCATE PREPARE pagedStatement;
	SET @countQuery = CONCAT('SELECT COUNT(*) FROM QuangCao', filter);
	PREPARE countStatement FROM @countQuery;
	EXECUTE countStatement;
	DEALLOCATE PREPARE countStatement;
END //

DELIMITER ;
