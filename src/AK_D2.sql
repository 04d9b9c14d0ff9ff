-- AK_D2 database (SQLite; used through the OleDb stand-in in stubs/OleDb).
-- Create a fresh one with:  sqlite3 AK_D2.db < src/AK_D2.sql
-- Dates are DATETIME (stored as 'yyyy-MM-dd HH:mm:ss' text, read back as DateTime), Yes/No
-- fields are BIT (read back as Boolean; never Null, as in Jet), AutoNumber ids are
-- INTEGER PRIMARY KEY AUTOINCREMENT, other numbers INT, text compares case-insensitively.
-- A number column refuses a text that is no number (SQLite would keep it), as Jet does.
CREATE TABLE Firma (
  Id INTEGER PRIMARY KEY AUTOINCREMENT,
  Ad TEXT COLLATE NOCASE,
  KontrolEden TEXT COLLATE NOCASE,
  Portu TEXT COLLATE NOCASE,
  SilisinMiKayit BIT NOT NULL DEFAULT 0,
  ProxPen BIT NOT NULL DEFAULT 0
);

CREATE TABLE Kullanici (
  KullaniciID INTEGER PRIMARY KEY AUTOINCREMENT,
  Ad TEXT COLLATE NOCASE,
  Sifre TEXT COLLATE NOCASE,
  Renk TEXT COLLATE NOCASE,
  AKplus BIT NOT NULL DEFAULT 0,
  Ayarlar BIT NOT NULL DEFAULT 0,
  Arac BIT NOT NULL DEFAULT 0,
  Tanimlar BIT NOT NULL DEFAULT 0,
  Raporlar BIT NOT NULL DEFAULT 0
);

CREATE TABLE Tip (
  TipID INTEGER PRIMARY KEY,
  Ad TEXT COLLATE NOCASE
);

-- One row per tag owner: guard (TipID 1), checkpoint (2), incident code (3), vehicle (4).
CREATE TABLE TomTanim (
  TomTanimID INTEGER PRIMARY KEY AUTOINCREMENT,
  Sicil INT CHECK (typeof(Sicil) <> 'text'),
  Ad TEXT COLLATE NOCASE,
  TipID INT CHECK (typeof(TipID) <> 'text'),
  TomID TEXT COLLATE NOCASE,
  Tanimli BIT NOT NULL DEFAULT 0
);

CREATE TABLE Sofor (
  SoforID INTEGER PRIMARY KEY AUTOINCREMENT,
  Sicil INT CHECK (typeof(Sicil) <> 'text'),
  Ad TEXT COLLATE NOCASE
);

CREATE TABLE Guzergah (
  GuzergahID INTEGER PRIMARY KEY AUTOINCREMENT,
  Sicil INT CHECK (typeof(Sicil) <> 'text'),
  Ad TEXT COLLATE NOCASE
);

-- The records read from the pens (KalemNo Null: a vehicle record entered by hand).
CREATE TABLE KalemVerileri (
  VeriID INTEGER PRIMARY KEY AUTOINCREMENT,
  KalemNo INT CHECK (typeof(KalemNo) <> 'text'),
  VeriTarih DATETIME,
  TomID TEXT COLLATE NOCASE,
  TipID INT CHECK (typeof(TipID) <> 'text'),
  Kimin TEXT COLLATE NOCASE,
  Yon BIT NOT NULL DEFAULT 0,
  GuzergahID INT CHECK (typeof(GuzergahID) <> 'text'),
  SoforID INT CHECK (typeof(SoforID) <> 'text'),
  Km1 INT CHECK (typeof(Km1) <> 'text')
);

-- Tours: the tour, its start times, and its checkpoints in order (joined by TurAd).
-- The tolerances and tour durations are times of day held in a date/time.
CREATE TABLE Turlar (
  TurID INTEGER PRIMARY KEY AUTOINCREMENT,
  TurAd TEXT COLLATE NOCASE,
  IlkBaslama DATETIME,
  ErkenTolerans DATETIME,
  GecTolerans DATETIME,
  TurSureMin DATETIME,
  TurSureMax DATETIME,
  NoktaSayisi INT CHECK (typeof(NoktaSayisi) <> 'text'),
  Sirali BIT NOT NULL DEFAULT 0
);

CREATE TABLE TurSaatleri (
  TurID INT CHECK (typeof(TurID) <> 'text'),
  Saat DATETIME
);

CREATE TABLE TurNoktalari (
  TurAd TEXT COLLATE NOCASE,
  TomID TEXT COLLATE NOCASE,
  Sira INT CHECK (typeof(Sira) <> 'text'),
  SureAz DATETIME,
  SureCok DATETIME
);

INSERT INTO Firma (Ad, KontrolEden, Portu, SilisinMiKayit, ProxPen) VALUES ('FİRMA ADI', '', 'COM1', 0, 0);
INSERT INTO Tip (TipID, Ad) VALUES (1, 'Güvenlik Görevlisi');
INSERT INTO Tip (TipID, Ad) VALUES (2, 'Güvenlik Noktası');
INSERT INTO Tip (TipID, Ad) VALUES (3, 'Olay');
INSERT INTO Tip (TipID, Ad) VALUES (4, 'Araç');
INSERT INTO Kullanici (Ad, Sifre, Renk, AKplus, Ayarlar, Arac, Tanimlar, Raporlar) VALUES ('admin', 'admin', '-16776961', 1, 1, 1, 1, 1);
