-- RalnoNex database: the tables of the store's ERP that the handheld terminal API reads and writes.
-- Column names are the row types' property names; PostgreSQL folds them to lower case.

-- Users, customers, warehouses, forms and the log

CREATE TABLE USERS (
    ID serial PRIMARY KEY,
    USERCODE varchar(50) NOT NULL UNIQUE,
    PASSWORD varchar(100),
    DESCRIPTION varchar(200),
    ADMIN int NOT NULL DEFAULT 0,
    AKTIF int NOT NULL DEFAULT 1
);

CREATE TABLE CARI (
    ID serial PRIMARY KEY,
    CARIKODU varchar(50) NOT NULL,
    CARIADI varchar(200),
    VERGINO varchar(20),
    SATISFIYATTIPID int NOT NULL DEFAULT 0,
    BAKIYE double precision NOT NULL DEFAULT 0,
    ISEFATURA int NOT NULL DEFAULT 0,
    ISAKTIF int NOT NULL DEFAULT 1,
    CHANGEDATE timestamp NOT NULL DEFAULT now()
);

CREATE TABLE CARIADRES (
    ID serial PRIMARY KEY,
    CARIID int NOT NULL,
    ADRES varchar(500),
    ISMERKEZ int NOT NULL DEFAULT 0,
    ROTANO int NOT NULL DEFAULT 0,
    CHANGEDATE timestamp NOT NULL DEFAULT now()
);

CREATE TABLE DEPO (
    ID serial PRIMARY KEY,
    SUBEID int NOT NULL DEFAULT 0,
    DEPOKODU varchar(50),
    DEPOADI varchar(200),
    MASRAFMERKEZIID int NOT NULL DEFAULT 0,
    CONNSTR varchar(500),
    ISMERKEZ boolean NOT NULL DEFAULT false
);

CREATE TABLE FIYATTIPI (
    ID serial PRIMARY KEY,
    FIYATTIPI varchar(100),
    ALISSATIS varchar(10),
    KDVDURUMU varchar(10),
    GECERLIFIYAT int NOT NULL DEFAULT 1
);

CREATE TABLE FORM (
    ID serial PRIMARY KEY,
    FORMADI varchar(100) NOT NULL
);

CREATE TABLE LOG (
    ID serial PRIMARY KEY,
    FORMID int,
    ISLEMTIPI varchar(20),
    ISLEMTIPIACIKLAMA varchar(100),
    ONCEKIKOD varchar(100),
    YENIKOD varchar(100),
    USERID int,
    ISLEMTARIHI timestamp NOT NULL DEFAULT now()
);

-- Stocks

CREATE TABLE BIRIM (
    ID serial PRIMARY KEY,
    BIRIMADI varchar(50)
);

CREATE TABLE KDV (
    ID serial PRIMARY KEY,
    ORAN int NOT NULL
);

CREATE TABLE STOKGRUP (
    ID serial PRIMARY KEY,
    GRUPNO varchar(50),
    GRUPADI varchar(200)
);

CREATE TABLE STOK (
    ID serial PRIMARY KEY,
    STOKKODU varchar(50) NOT NULL,
    STOKADI varchar(200),
    BIRIMID int,
    BIRIMID2 int,
    BIRIMCARPAN2 double precision NOT NULL DEFAULT 0,
    BIRIMID3 int,
    BIRIMCARPAN3 double precision NOT NULL DEFAULT 0,
    KDVID int,
    GRUPID int,
    DEPARTMANID int,
    REYONID int,
    ALISFIYATI double precision NOT NULL DEFAULT 0,
    SATISFIYATI double precision NOT NULL DEFAULT 0,
    GRAMAJ double precision NOT NULL DEFAULT 0,
    GRAMAJTIPI int NOT NULL DEFAULT 0,
    MENSEI varchar(100),
    CALISMASEKLI varchar(50),
    CREATEDATE timestamp NOT NULL DEFAULT now(),
    CHANGEDATE timestamp NOT NULL DEFAULT now()
);

CREATE TABLE STOKBARKOD (
    ID serial PRIMARY KEY,
    STOKID int NOT NULL,
    BARKOD varchar(50) NOT NULL,
    BIRIMID int
);

-- Stock movements: MIKTAR signed, in base units; a balance is the sum of MIKTAR.
CREATE TABLE STOKHAREKET (
    ID serial PRIMARY KEY,
    DEPOID int NOT NULL,
    STOKID int NOT NULL,
    BELGETARIHI timestamp NOT NULL,
    HAREKETTIPI varchar(20),
    MIKTAR double precision NOT NULL DEFAULT 0,
    TUTAR double precision NOT NULL DEFAULT 0
);

-- Orders

CREATE TABLE SIPARIS (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    HAREKETTIPID int NOT NULL DEFAULT 0,
    CARIID int,
    CARIADRESID int,
    DEPOID int,
    FIYATTIPID int,
    ISKDVDAHIL int NOT NULL DEFAULT 0,
    ISVADELI int NOT NULL DEFAULT 0,
    VADETARIHI timestamp,
    DURUMU varchar(20),
    ACIKLAMA varchar(500),
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0,
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

-- KARSILANANMIKTAR: the quantity of the line met so far.
CREATE TABLE SIPARISDETAY (
    ID serial PRIMARY KEY,
    SIPARISID int NOT NULL,
    KALEMNO int NOT NULL DEFAULT 0,
    STOKID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    KARSILANANMIKTAR double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    BIRIMFIYATI double precision NOT NULL DEFAULT 0,
    KDV int NOT NULL DEFAULT 0,
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0
);

-- Stocks (issue 3): lookups, prices, barcodes, labels

CREATE TABLE DEPARTMAN (
    ID serial PRIMARY KEY,
    DEPARTMANKODU varchar(50),
    DEPARTMANADI varchar(200)
);

CREATE TABLE REYON (
    ID serial PRIMARY KEY,
    REYONKODU varchar(50),
    REYONADI varchar(200)
);

CREATE TABLE HOL (
    ID serial PRIMARY KEY,
    HOLKODU varchar(50),
    HOLADI varchar(200)
);

CREATE TABLE UNITE (
    ID serial PRIMARY KEY,
    UNITEKODU varchar(50),
    UNITEADI varchar(200)
);

-- The stock's hol and unite in a branch (DEPO.SUBEID).
CREATE TABLE STOKHOLUNITE (
    ID serial PRIMARY KEY,
    STOKID int NOT NULL,
    SUBEID int NOT NULL,
    HOLID int,
    UNITEID int
);

-- A stock's price of a price type in a warehouse.
CREATE TABLE STOKFIYAT (
    ID serial PRIMARY KEY,
    STOKID int NOT NULL,
    FIYATTIPID int NOT NULL,
    DEPOID int NOT NULL,
    FIYAT double precision NOT NULL DEFAULT 0,
    CHANGEDATE timestamp NOT NULL DEFAULT now()
);

-- Which supplier (CARIID) supplies which stock, in which branch.
CREATE TABLE CARISTOK (
    ID serial PRIMARY KEY,
    CARIID int NOT NULL,
    STOKID int NOT NULL,
    SUBEID int,
    CHANGEDATE timestamp NOT NULL DEFAULT now()
);

-- Label designs.
CREATE TABLE BARKODETIKET (
    ID serial PRIMARY KEY,
    ETIKETADI varchar(100),
    DOSYAADI varchar(200)
);

-- Label print queue: ADET labels of design ETIKETID for STOKID; SUBEID is null for the centre.
CREATE TABLE BARKODBASIM (
    ID serial PRIMARY KEY,
    ETIKETID int,
    STOKID int NOT NULL,
    ADET int NOT NULL DEFAULT 1,
    SUBEID int,
    CREATEUSERID int,
    CREATEDATE timestamp NOT NULL DEFAULT now()
);

-- Orders (issue 4): online orders, order requests

-- Invoices (issue 5)

-- Dispatch notes (issue 6)

-- Stock counts (issue 7)

-- Shipments between warehouses (issue 8)

-- General and licensing (issue 9)
