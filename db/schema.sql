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

-- Stocks: lookups, prices, barcodes, labels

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

-- A stock's settings in a warehouse, kept by the store's system; no row reads the defaults.
CREATE TABLE STOKDEPO (
    ID serial PRIMARY KEY,
    STOKID int NOT NULL,
    DEPOID int NOT NULL,
    AKTIF boolean NOT NULL DEFAULT true,
    SIPARISAKTIF boolean NOT NULL DEFAULT true,
    ASGARILIMIT double precision NOT NULL DEFAULT 0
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

-- Orders: online orders, order requests

-- Orders from online platforms; ISTOPLANDI 1 once every line is picked (KARSILANANMIKTAR).
CREATE TABLE ONLINESIPARIS (
    ID serial PRIMARY KEY,
    SUBEID int NOT NULL DEFAULT 0,
    PLATFORMTYPE int NOT NULL DEFAULT 0,
    ORDERSTATE int NOT NULL DEFAULT 0,
    ORDERID varchar(100),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    DELIVERYTIME timestamp,
    CUSTOMERNAME varchar(200),
    ACIKLAMA varchar(500),
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0,
    ISTOPLANDI int NOT NULL DEFAULT 0
);

CREATE TABLE ONLINESIPARISDETAY (
    ID serial PRIMARY KEY,
    ONLINESIPARISID int NOT NULL,
    KALEMNO int NOT NULL DEFAULT 0,
    STOKID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    KARSILANANMIKTAR double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    BIRIMFIYATI double precision NOT NULL DEFAULT 0
);

-- SIPARISIDS: comma-separated ids of the orders made from the request.
CREATE TABLE SIPARISTALEP (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    CARIID int,
    DEPOID int,
    ACIKLAMA varchar(500),
    DURUMU int NOT NULL DEFAULT 0,
    SIPTYPE int NOT NULL DEFAULT 0,
    SIPARISID int,
    SIPARISIDS varchar(500),
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

CREATE TABLE SIPARISTALEPDETAY (
    ID serial PRIMARY KEY,
    SIPARISTALEPID int NOT NULL,
    KALEMNO int NOT NULL DEFAULT 0,
    STOKID int NOT NULL,
    SIPARISMIKTARI double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    BIRIMFIYATI double precision NOT NULL DEFAULT 0,
    ACIKLAMA varchar(500),
    SIPARISID int,
    OKUTMANO int NOT NULL DEFAULT 0
);

-- Invoices

CREATE TABLE FATURA (
    ID serial PRIMARY KEY,
    SIPARISID int NOT NULL DEFAULT 0,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    DEPOID int,
    HAREKETTIPID int NOT NULL DEFAULT 0,
    VADETARIHI timestamp,
    CARIID int,
    CARIADRESID int,
    FIYATTIPID int,
    ISKDVDAHIL int NOT NULL DEFAULT 0,
    ISVADELI int NOT NULL DEFAULT 0,
    SATISTIPI varchar(50),
    ACIKLAMA varchar(500),
    ISKONTO1 double precision NOT NULL DEFAULT 0,
    ISKONTO2 double precision NOT NULL DEFAULT 0,
    ISKONTO3 double precision NOT NULL DEFAULT 0,
    ISKONTOTUTAR double precision NOT NULL DEFAULT 0,
    KDVTUTARI double precision NOT NULL DEFAULT 0,
    INDIRIMTUTARI double precision NOT NULL DEFAULT 0,
    YUVARLAMATUTARI double precision NOT NULL DEFAULT 0,
    ARATOPLAM double precision NOT NULL DEFAULT 0,
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0,
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

-- SIPARISDETAYID: the order line the invoice line invoices, 0 for none.
CREATE TABLE FATURADETAY (
    ID serial PRIMARY KEY,
    FATURAID int NOT NULL,
    SIPARISDETAYID int NOT NULL DEFAULT 0,
    STOKID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    BIRIMFIYATI double precision NOT NULL DEFAULT 0,
    KDV int NOT NULL DEFAULT 0,
    KDVTUTARI double precision NOT NULL DEFAULT 0,
    INDIRIMTUTARI double precision NOT NULL DEFAULT 0,
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0,
    MALIYETFIYATI double precision NOT NULL DEFAULT 0,
    ISKONTO1 double precision NOT NULL DEFAULT 0,
    ISKONTO2 double precision NOT NULL DEFAULT 0,
    ISKONTO3 double precision NOT NULL DEFAULT 0,
    ISKONTO4 double precision NOT NULL DEFAULT 0,
    ISKONTO5 double precision NOT NULL DEFAULT 0,
    ISKONTO6 double precision NOT NULL DEFAULT 0,
    MALFAZISK double precision NOT NULL DEFAULT 0,
    ISKONTOTUTAR double precision NOT NULL DEFAULT 0,
    URUNISKONTOTUTAR double precision NOT NULL DEFAULT 0,
    ALTISKONTOTUTAR double precision NOT NULL DEFAULT 0
);

CREATE TABLE FATURATALEP (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    CARIID int,
    DEPOID int,
    ACIKLAMA varchar(500),
    DURUMU int NOT NULL DEFAULT 0,
    FATTYPE int NOT NULL DEFAULT 0,
    SIPARISID int,
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

CREATE TABLE FATURATALEPDETAY (
    ID serial PRIMARY KEY,
    FATURATALEPID int NOT NULL,
    STOKID int NOT NULL,
    KALEMNO int NOT NULL DEFAULT 0,
    SIPARISMIKTARI double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    BIRIMFIYATI double precision NOT NULL DEFAULT 0,
    FATURAMIKTARI double precision NOT NULL DEFAULT 0,
    ACIKLAMA varchar(500),
    SIPARISID int,
    OKUTMANO int NOT NULL DEFAULT 0
);

-- Pre-record of an invoice, checked against the invoice with the same CARIID and BELGEKODU.
CREATE TABLE FATURAONKAYIT (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    CARIID int,
    DEPOID int,
    ACIKLAMA varchar(500),
    TOPLAMTUTAR numeric NOT NULL DEFAULT 0,
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

-- Dispatch notes

CREATE TABLE IRSALIYETALEP (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    CARIID int NOT NULL DEFAULT 0,
    DEPOID int NOT NULL DEFAULT 0,
    ACIKLAMA varchar(500),
    DURUMU int NOT NULL DEFAULT 0,
    DURUMACIKLAMA varchar(100),
    IRSTYPE int NOT NULL DEFAULT 0,
    SIPARISID int,
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

CREATE TABLE IRSALIYETALEPDETAY (
    ID serial PRIMARY KEY,
    IRSALIYETALEPID int NOT NULL,
    STOKID int NOT NULL,
    KALEMNO int NOT NULL DEFAULT 0,
    SIPARISMIKTARI double precision NOT NULL DEFAULT 0,
    BIRIMID int NOT NULL DEFAULT 0,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    IRSALIYEMIKTARI double precision NOT NULL DEFAULT 0,
    ACIKLAMA varchar(500),
    SIPARISID int,
    OKUTMANO int NOT NULL DEFAULT 0
);

CREATE TABLE IRSALIYE (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    DEPOID int NOT NULL DEFAULT 0,
    HAREKETTIPID int NOT NULL DEFAULT 0,
    VADETARIHI timestamp,
    DURUMU varchar(20),
    CARIID int NOT NULL DEFAULT 0,
    CARIADRESID int NOT NULL DEFAULT 0,
    FIYATTIPID int NOT NULL DEFAULT 0,
    ISKDVDAHIL int NOT NULL DEFAULT 0,
    ISVADELI int NOT NULL DEFAULT 0,
    SATISTIPI varchar(20),
    ACIKLAMA varchar(500),
    ISKONTO1 double precision NOT NULL DEFAULT 0,
    ISKONTO2 double precision NOT NULL DEFAULT 0,
    ISKONTO3 double precision NOT NULL DEFAULT 0,
    ISKONTOTUTAR double precision NOT NULL DEFAULT 0,
    KDVTUTARI double precision NOT NULL DEFAULT 0,
    INDIRIMTUTARI double precision NOT NULL DEFAULT 0,
    YUVARLAMATUTARI double precision NOT NULL DEFAULT 0,
    ARATOPLAM double precision NOT NULL DEFAULT 0,
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0,
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

CREATE TABLE IRSALIYEDETAY (
    ID serial PRIMARY KEY,
    IRSALIYEID int NOT NULL,
    STOKID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    BIRIMID int NOT NULL DEFAULT 0,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    BIRIMFIYATI double precision NOT NULL DEFAULT 0,
    KDV int NOT NULL DEFAULT 0,
    KDVTUTARI double precision NOT NULL DEFAULT 0,
    INDIRIMTUTARI double precision NOT NULL DEFAULT 0,
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0,
    MALIYETFIYATI double precision NOT NULL DEFAULT 0,
    ISKONTO1 double precision NOT NULL DEFAULT 0,
    ISKONTO2 double precision NOT NULL DEFAULT 0,
    ISKONTO3 double precision NOT NULL DEFAULT 0,
    ISKONTO4 double precision NOT NULL DEFAULT 0,
    ISKONTO5 double precision NOT NULL DEFAULT 0,
    ISKONTO6 double precision NOT NULL DEFAULT 0,
    MALFAZISK double precision NOT NULL DEFAULT 0,
    ISKONTOTUTAR double precision NOT NULL DEFAULT 0,
    URUNISKONTOTUTAR double precision NOT NULL DEFAULT 0,
    ALTISKONTOTUTAR double precision NOT NULL DEFAULT 0
);

-- Stock counts

CREATE TABLE SAYIM (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    DEPOID int,
    GRUPID int NOT NULL DEFAULT 0,
    ACIKLAMA varchar(500),
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

-- MIKTAR: the counted quantity in the line's unit.
CREATE TABLE SAYIMDETAY (
    ID serial PRIMARY KEY,
    SAYIMID int NOT NULL,
    STOKID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1
);

-- Shipments between warehouses

-- Warehouse transfer slips: picked (ISMALTOPLAMA), loaded (ISARACYUKLEME), accepted (ISSEVKKABUL);
-- MIKROBELGENO: the document the slip was carried over as in the outside accounting system.
CREATE TABLE DEPOFIS (
    ID serial PRIMARY KEY,
    BELGEKODU varchar(50),
    BELGETARIHI timestamp NOT NULL DEFAULT now(),
    CIKISDEPOID int,
    GIRISDEPOID int,
    HAREKETTIPID int NOT NULL DEFAULT 0,
    SIPARISGRUPTIPI int,
    MALTOPLAMAUSERID int,
    MALTOPLAMATARIHI timestamp,
    ISMALTOPLAMA int NOT NULL DEFAULT 0,
    ISARACYUKLEME int NOT NULL DEFAULT 0,
    ISSEVKKABUL int NOT NULL DEFAULT 0,
    MIKROBELGENO varchar(50),
    ISMIKROAKTARIM int NOT NULL DEFAULT 0,
    TOPLAMTUTAR double precision NOT NULL DEFAULT 0,
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

CREATE TABLE DEPOFISDETAY (
    ID serial PRIMARY KEY,
    DEPOFISID int NOT NULL,
    KALEMNO int NOT NULL DEFAULT 0,
    STOKID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    BIRIMFIYATI double precision NOT NULL DEFAULT 0
);

-- Picked quantities of slip lines; NEDENID: MALTOPLAMANEDENI of a shortfall.
CREATE TABLE SEVKIYAT (
    ID serial PRIMARY KEY,
    DEPOFISID int NOT NULL,
    DEPOFISDETAYID int NOT NULL,
    STOKID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    BIRIMID int,
    BIRIMCARPAN double precision NOT NULL DEFAULT 1,
    NEDENID int NOT NULL DEFAULT 0
);

-- Accepted quantities of shipment lines, in the shipment line's unit.
CREATE TABLE SEVKIYATKABUL (
    ID serial PRIMARY KEY,
    SEVKIYATID int NOT NULL,
    MIKTAR double precision NOT NULL DEFAULT 0,
    CREATEDATE timestamp,
    CREATEUSERID int
);

CREATE TABLE MASRAFTIPI (
    ID serial PRIMARY KEY,
    MASRAFADI varchar(200),
    GRUPADI varchar(200),
    DAGILIMSEKLI int NOT NULL DEFAULT 0
);

-- General and licensing
-- The warehouses each user may use; ISRAPOR marks those open to the user's reports.
CREATE TABLE USERDEPO (
    ID serial PRIMARY KEY,
    USERID int NOT NULL,
    DEPOID int NOT NULL,
    ISRAPOR int NOT NULL DEFAULT 0
);

CREATE TABLE MALTOPLAMANEDENI (
    ID serial PRIMARY KEY,
    TIP int NOT NULL DEFAULT 0,
    TIPACIKLAMA varchar(100),
    KOD varchar(50),
    ACIKLAMA varchar(200),
    CREATEDATE timestamp,
    CREATEUSERID int,
    CHANGEDATE timestamp,
    CHANGEUSERID int
);

CREATE TABLE YETKI (
    ID serial PRIMARY KEY,
    USERID int NOT NULL,
    FORMID int NOT NULL,
    ISBROWSE boolean NOT NULL DEFAULT false,
    ISDELETE boolean NOT NULL DEFAULT false,
    ISUPDATE boolean NOT NULL DEFAULT false,
    ISINSERT boolean NOT NULL DEFAULT false,
    ISPRINT boolean NOT NULL DEFAULT false
);

-- Print designs of a form: PROCEDURES names the set-returning functions (of the document id) that
-- give the design's data, comma-separated.
CREATE TABLE PRINTLIST (
    ID serial PRIMARY KEY,
    FORMADI varchar(100) NOT NULL,
    ACIKLAMA varchar(200),
    DOSYAADI varchar(200),
    PROCEDURES varchar(500)
);

CREATE TABLE SETTINGS (
    ID serial PRIMARY KEY,
    NAME varchar(100),
    PARAMETRE varchar(100),
    DESCRIPTION varchar(200),
    VALUE varchar(500)
);

-- A user's own VALUE for a setting.
CREATE TABLE USERSETTINGS (
    ID serial PRIMARY KEY,
    USERID int NOT NULL,
    SETTINGSID int NOT NULL,
    VALUE varchar(500)
);

-- Handheld devices registered under the licence.
CREATE TABLE ELTERMINALI_MOBILE_USERS (
    ID serial PRIMARY KEY,
    IMEI varchar(50) NOT NULL UNIQUE,
    CIHAZADI varchar(100),
    VERSIYON varchar(50),
    CREATEDATE timestamp NOT NULL DEFAULT now(),
    CHANGEDATE timestamp NOT NULL DEFAULT now()
);

-- Npgsql calls it as CALL SP_ELTERMINALI_MOBILE_USERS_INSERT_UPDATE("IMEI" := $1, "CIHAZADI" := $2[, "VERSIYON" := $3]).
CREATE PROCEDURE SP_ELTERMINALI_MOBILE_USERS_INSERT_UPDATE("IMEI" varchar, "CIHAZADI" varchar, "VERSIYON" varchar DEFAULT NULL)
LANGUAGE sql AS $$
    INSERT INTO ELTERMINALI_MOBILE_USERS (IMEI, CIHAZADI, VERSIYON) VALUES ("IMEI", "CIHAZADI", "VERSIYON")
    ON CONFLICT (IMEI) DO UPDATE SET CIHAZADI = EXCLUDED.CIHAZADI,
        VERSIYON = COALESCE(EXCLUDED.VERSIYON, ELTERMINALI_MOBILE_USERS.VERSIYON), CHANGEDATE = now();
$$;
