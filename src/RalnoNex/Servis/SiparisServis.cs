/*
 * Reads sales orders, online orders and order requests with their lines, and saves or deletes
 * order requests through ServisTemel's BelgeKaydet and BelgeSil. The shared SiparisSql selects
 * order headers with their customer and depot, and each caller completes it with its own WHERE
 * clause. Comma-separated id strings are turned into integer arrays by Idler and matched with ANY.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class SiparisServis : ServisTemel
    {
        public SiparisServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        private const string SiparisSql = @"
            SELECT S.ID, S.BELGEKODU, S.BELGETARIHI, S.HAREKETTIPID, S.CARIID, C.CARIKODU, C.CARIADI, S.CARIADRESID, S.DEPOID, D.DEPOADI,
                   S.FIYATTIPID, S.ISKDVDAHIL, S.ISVADELI, S.VADETARIHI, S.DURUMU, S.ACIKLAMA, S.TOPLAMTUTAR
            FROM SIPARIS S LEFT JOIN CARI C ON C.ID = S.CARIID LEFT JOIN DEPO D ON D.ID = S.DEPOID";

        /// <summary>
        /// An order is open while one of its lines has less met than ordered.
        /// </summary>
        public async Task<SiparisResult> GetSiparisBrowseList(int? ID, int? HareketTipId, string BelgeKodu, DateTime? Tarih, int? CariID, int? DepoID,
            int? isKdvDahil, string Durumu, string CariAdi, int? isAllSiparis, string Barkod)
        {
            // Null ids and null or empty texts switch their filter off, and BelgeKodu must match
            // exactly. Any isAllSiparis other than 1, including null, keeps only open orders. A
            // barcode keeps the orders that have a line whose stock carries that barcode.
            var siparisler = await _db.QueryAsync<SiparisRow>(SiparisSql + @"
                WHERE (@ID IS NULL OR S.ID = @ID) AND (@HareketTipId IS NULL OR S.HAREKETTIPID = @HareketTipId)
                  AND (COALESCE(@BelgeKodu, '') = '' OR S.BELGEKODU = @BelgeKodu) AND (@Tarih::date IS NULL OR S.BELGETARIHI::date = @Tarih::date)
                  AND (@CariID IS NULL OR S.CARIID = @CariID) AND (@DepoID IS NULL OR S.DEPOID = @DepoID)
                  AND (@isKdvDahil IS NULL OR S.ISKDVDAHIL = @isKdvDahil) AND (COALESCE(@Durumu, '') = '' OR S.DURUMU = @Durumu)
                  AND (COALESCE(@CariAdi, '') = '' OR C.CARIADI ILIKE '%' || @CariAdi || '%')
                  AND (@isAllSiparis = 1 OR EXISTS (SELECT 1 FROM SIPARISDETAY SD WHERE SD.SIPARISID = S.ID AND SD.KARSILANANMIKTAR < SD.MIKTAR))
                  AND (COALESCE(@Barkod, '') = '' OR EXISTS (SELECT 1 FROM SIPARISDETAY SD JOIN STOKBARKOD B ON B.STOKID = SD.STOKID
                                                            WHERE SD.SIPARISID = S.ID AND B.BARKOD = @Barkod))
                ORDER BY S.BELGETARIHI, S.ID",
                new { ID, HareketTipId, BelgeKodu, Tarih, CariID, DepoID, isKdvDahil, Durumu, CariAdi, isAllSiparis, Barkod });
            return new SiparisResult { Siparisler = siparisler.ToList() };
        }

        /// <summary>
        /// platformTypes and orderStates are comma-separated ids; empty means any.
        /// </summary>
        public async Task<OnlineSiparisResult> OnlineSiparisBrowseList(int subeId, string platformTypes, string orderStates, bool toplama,
            string orderId, DateTime? deliveryTime, string customerName)
        {
            // subeId always filters. An empty platform or state list gives an empty array with
            // cardinality 0, which lets every value through. toplama set to true keeps only orders
            // with ISTOPLANDI 0.
            var siparisler = await _db.QueryAsync<OnlineSiparisRow>(@"
                SELECT ID, SUBEID, PLATFORMTYPE, ORDERSTATE, ORDERID, BELGETARIHI, DELIVERYTIME, CUSTOMERNAME, ACIKLAMA, TOPLAMTUTAR, ISTOPLANDI
                FROM ONLINESIPARIS
                WHERE SUBEID = @subeId AND (cardinality(@platformlar) = 0 OR PLATFORMTYPE = ANY(@platformlar))
                  AND (cardinality(@durumlar) = 0 OR ORDERSTATE = ANY(@durumlar)) AND (NOT @toplama OR ISTOPLANDI = 0)
                  AND (COALESCE(@orderId, '') = '' OR ORDERID = @orderId) AND (@deliveryTime::date IS NULL OR DELIVERYTIME::date = @deliveryTime::date)
                  AND (COALESCE(@customerName, '') = '' OR CUSTOMERNAME ILIKE '%' || @customerName || '%')
                ORDER BY DELIVERYTIME, ID",
                new { subeId, platformlar = Idler(platformTypes), durumlar = Idler(orderStates), toplama, orderId, deliveryTime, customerName });
            return new OnlineSiparisResult { OnlineSiparisler = siparisler.ToList() };
        }

        public async Task<SiparisTopluResponse> GetSiparisTopluList(string SiparisIds)
        {
            // int.Parse inside Idler throws on a piece that is not an integer. An empty string
            // gives an empty array, which matches no order.
            var siparisler = await _db.QueryAsync<SiparisRow>(SiparisSql + " WHERE S.ID = ANY(@ids) ORDER BY S.ID", new { ids = Idler(SiparisIds) });
            return new SiparisTopluResponse { Siparisler = siparisler.ToList() };
        }

        public async Task<SiparisTopluDetayBrowseResponse> GetSiparisTopluDetayBrowse(string SiparisIds)
        {
            // The lines of all listed orders are summed per stock, unit and multiplier. For
            // example, 3 boxes on one order and 2 on another give one row of 5, while the same
            // stock in another unit stays a separate row.
            var satirlar = await _db.QueryAsync<SiparisTopluDetayRow>(@"
                SELECT SD.STOKID, ST.STOKKODU, ST.STOKADI, SD.BIRIMID, B.BIRIMADI AS BIRIM, SD.BIRIMCARPAN,
                       SUM(SD.MIKTAR) AS MIKTAR, SUM(SD.KARSILANANMIKTAR) AS KARSILANANMIKTAR
                FROM SIPARISDETAY SD LEFT JOIN STOK ST ON ST.ID = SD.STOKID LEFT JOIN BIRIM B ON B.ID = SD.BIRIMID
                WHERE SD.SIPARISID = ANY(@ids)
                GROUP BY SD.STOKID, ST.STOKKODU, ST.STOKADI, SD.BIRIMID, B.BIRIMADI, SD.BIRIMCARPAN
                ORDER BY ST.STOKKODU, SD.BIRIMID", new { ids = Idler(SiparisIds) });
            return new SiparisTopluDetayBrowseResponse { siparisTopluDetayBrowse = satirlar.ToList() };
        }

        public async Task<SiparisTalepResult> GetSiparisTalepList(int? ID, DateTime? IlkTarih, DateTime? SonTarih, int? DepoID, int? SipType, int? Durumu, int? CariID, string BelgeKodu)
        {
            // DURUMU 1 gets the first text and any other value gets the second. SIPARISIDS holds a
            // comma list of order ids, which is split and cast to int[] to gather those orders'
            // codes in ID order. The date bounds are inclusive and compare dates only.
            var talepler = await _db.QueryAsync<SiparisTalepRow>(@"
                SELECT T.ID, T.BELGEKODU, T.BELGETARIHI, T.CARIID, C.CARIKODU, C.CARIADI, T.DEPOID, D.DEPOKODU, D.DEPOADI, T.ACIKLAMA, T.DURUMU,
                       CASE WHEN T.DURUMU = 1 THEN 'Tamamlandı' ELSE 'Bekliyor' END AS DURUMACIKLAMA, T.SIPTYPE, T.SIPARISID, S.BELGEKODU AS SIPARISKODU, T.SIPARISIDS,
                       (SELECT string_agg(X.BELGEKODU, ',' ORDER BY X.ID) FROM SIPARIS X WHERE X.ID = ANY(string_to_array(T.SIPARISIDS, ',')::int[])) AS SIPARISBELGEKODLARI
                FROM SIPARISTALEP T LEFT JOIN CARI C ON C.ID = T.CARIID LEFT JOIN DEPO D ON D.ID = T.DEPOID LEFT JOIN SIPARIS S ON S.ID = T.SIPARISID
                WHERE (@ID IS NULL OR T.ID = @ID) AND (@IlkTarih::date IS NULL OR T.BELGETARIHI::date >= @IlkTarih::date)
                  AND (@SonTarih::date IS NULL OR T.BELGETARIHI::date <= @SonTarih::date) AND (@DepoID IS NULL OR T.DEPOID = @DepoID)
                  AND (@SipType IS NULL OR T.SIPTYPE = @SipType) AND (@Durumu IS NULL OR T.DURUMU = @Durumu)
                  AND (@CariID IS NULL OR T.CARIID = @CariID) AND (COALESCE(@BelgeKodu, '') = '' OR T.BELGEKODU = @BelgeKodu)
                ORDER BY T.BELGETARIHI, T.ID", new { ID, IlkTarih, SonTarih, DepoID, SipType, Durumu, CariID, BelgeKodu });
            return new SiparisTalepResult { SiparisTalepleri = talepler.ToList() };
        }

        public async Task<SiparisTalepDetayResult> GetSiparisTalepDetayList(int BelgeID)
        {
            // Lines come back in KALEMNO order, with ties broken by ID.
            var satirlar = await _db.QueryAsync<SiparisTalepDetayRow>(@"
                SELECT T.ID, T.STOKID, S.STOKKODU, S.STOKADI, T.KALEMNO, T.SIPARISMIKTARI, T.BIRIMID, B.BIRIMADI AS BIRIM, T.BIRIMCARPAN, T.BIRIMFIYATI,
                       T.ACIKLAMA, T.SIPARISID, T.OKUTMANO
                FROM SIPARISTALEPDETAY T LEFT JOIN STOK S ON S.ID = T.STOKID LEFT JOIN BIRIM B ON B.ID = T.BIRIMID
                WHERE T.SIPARISTALEPID = @BelgeID ORDER BY T.KALEMNO, T.ID", new { BelgeID });
            return new SiparisTalepDetayResult { SiparisTalepDetaylari = satirlar.ToList() };
        }

        public Task SiparisTalepSil(int Id, string formAdi, string belgeKodu)
        {
            // Deletes the request's lines before the request itself and logs the deletion, all in
            // one transaction.
            return BelgeSil("SIPARISTALEP", "SIPARISTALEPDETAY", "SIPARISTALEPID", Id, formAdi, belgeKodu);
        }

        public Task SiparisTalepEkleGuncelle(SiparisTalepKayitRequest param)
        {
            // Each name in the two arrays is both a table column and a property of param.talep or
            // of its lines. A request with ID 0 is inserted, and every line gets SIPARISTALEPID
            // set to the request's id.
            return BelgeKaydet("SIPARISTALEP", param.talep,
                new[] { "BELGEKODU", "BELGETARIHI", "CARIID", "DEPOID", "ACIKLAMA", "DURUMU", "SIPTYPE", "SIPARISID", "SIPARISIDS" },
                "SIPARISTALEPDETAY", "SIPARISTALEPID", param.detay,
                new[] { "KALEMNO", "STOKID", "SIPARISMIKTARI", "BIRIMID", "BIRIMCARPAN", "BIRIMFIYATI", "ACIKLAMA", "SIPARISID", "OKUTMANO" });
        }
    }
}
