/*
 * Reads and writes invoices, invoice requests and invoice pre-records in PostgreSQL through
 * Dapper. List queries share the header filter BelgeFiltresi, where each null argument switches
 * its condition off. SiparisBakiyesi links invoice lines to order lines: invoice detail can show
 * what is still open, and an invoice built from an order receives only lines with something left.
 * Saves and deletes of requests and invoices pass table names, the line table's key column and
 * column lists to the base class methods BelgeKaydet and BelgeSil. Pre-records are deleted
 * directly.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class FaturaServis : ServisTemel
    {
        public FaturaServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        // What of the order line sd is still not invoiced, in the order line's unit; an invoice
        // line saved without BIRIMCARPAN (0) is in base units.
        private const string SiparisBakiyesi = "(sd.MIKTAR - (SELECT COALESCE(SUM(x.MIKTAR * COALESCE(NULLIF(x.BIRIMCARPAN, 0), 1)), 0) FROM FATURADETAY x WHERE x.SIPARISDETAYID = sd.ID) / sd.BIRIMCARPAN)";

        // Filters shared by the request and invoice lists on the header alias h.
        private const string BelgeFiltresi = @"(@ID IS NULL OR h.ID = @ID)
                  AND (@IlkTarih::date IS NULL OR h.BELGETARIHI::date >= @IlkTarih::date)
                  AND (@SonTarih::date IS NULL OR h.BELGETARIHI::date <= @SonTarih::date)
                  AND (@DepoID IS NULL OR h.DEPOID = @DepoID)
                  AND (@CariID IS NULL OR h.CARIID = @CariID)
                  AND (COALESCE(@BelgeKodu, '') = '' OR h.BELGEKODU ILIKE '%' || @BelgeKodu || '%')";

        /// <summary>
        /// These are the column lists given to BelgeKaydet for headers and lines. None of them
        /// contains ID or the line table's header key. Split(' ') means a doubled space would
        /// produce an empty column name.
        /// </summary>
        private static readonly string[] FaturaKolonlari = "SIPARISID BELGEKODU BELGETARIHI DEPOID HAREKETTIPID VADETARIHI CARIID CARIADRESID FIYATTIPID ISKDVDAHIL ISVADELI SATISTIPI ACIKLAMA ISKONTO1 ISKONTO2 ISKONTO3 ISKONTOTUTAR KDVTUTARI INDIRIMTUTARI YUVARLAMATUTARI ARATOPLAM TOPLAMTUTAR".Split(' ');
        private static readonly string[] FaturaDetayKolonlari = "SIPARISDETAYID STOKID MIKTAR BIRIMID BIRIMCARPAN BIRIMFIYATI KDV KDVTUTARI INDIRIMTUTARI TOPLAMTUTAR MALIYETFIYATI ISKONTO1 ISKONTO2 ISKONTO3 ISKONTO4 ISKONTO5 ISKONTO6 MALFAZISK ISKONTOTUTAR URUNISKONTOTUTAR ALTISKONTOTUTAR".Split(' ');
        private static readonly string[] TalepKolonlari = "BELGEKODU BELGETARIHI CARIID DEPOID ACIKLAMA DURUMU FATTYPE SIPARISID".Split(' ');
        private static readonly string[] TalepDetayKolonlari = "STOKID KALEMNO SIPARISMIKTARI BIRIMID BIRIMCARPAN BIRIMFIYATI FATURAMIKTARI ACIKLAMA SIPARISID OKUTMANO".Split(' ');
        private static readonly string[] OnKayitKolonlari = "BELGEKODU BELGETARIHI CARIID DEPOID ACIKLAMA TOPLAMTUTAR".Split(' ');

        /// <summary>
        /// The lateral join collects the distinct orders referenced by the request's lines into
        /// comma lists ordered by ID; for example, lines from orders 7 and 3 give SIPARISIDS "3,7".
        /// A request with no lines gets nulls there, while the header's own SIPARISID is reported
        /// separately. LEFT JOINs keep requests whose customer, warehouse or order row is missing.
        /// </summary>
        public async Task<FaturaTalepResult> GetFaturaTalepList(int? ID, DateTime? IlkTarih, DateTime? SonTarih, int? DepoID, int? FatType, int? Durumu, int? CariID, string BelgeKodu)
        {
            var talepler = await _db.QueryAsync<FaturaTalepRow>(@"
                SELECT h.ID, h.BELGEKODU, h.BELGETARIHI, h.CARIID, c.CARIKODU, c.CARIADI, h.DEPOID, d.DEPOKODU, d.DEPOADI, h.ACIKLAMA,
                       h.DURUMU, CASE h.DURUMU WHEN 1 THEN 'Faturalandı' ELSE 'Bekliyor' END AS DURUMACIKLAMA, h.FATTYPE,
                       h.SIPARISID, s.BELGEKODU AS SIPARISKODU, o.SIPARISIDS, o.SIPARISBELGEKODLARI
                FROM FATURATALEP h
                LEFT JOIN CARI c ON c.ID = h.CARIID
                LEFT JOIN DEPO d ON d.ID = h.DEPOID
                LEFT JOIN SIPARIS s ON s.ID = h.SIPARISID
                LEFT JOIN LATERAL (SELECT string_agg(y.ID::text, ',' ORDER BY y.ID) AS SIPARISIDS, string_agg(y.BELGEKODU, ',' ORDER BY y.ID) AS SIPARISBELGEKODLARI
                    FROM SIPARIS y WHERE y.ID IN (SELECT t.SIPARISID FROM FATURATALEPDETAY t WHERE t.FATURATALEPID = h.ID)) o ON true
                WHERE " + BelgeFiltresi + @"
                  AND (@FatType IS NULL OR h.FATTYPE = @FatType)
                  AND (@Durumu IS NULL OR h.DURUMU = @Durumu)
                ORDER BY h.ID", new { ID, IlkTarih, SonTarih, DepoID, FatType, Durumu, CariID, BelgeKodu });

            return new FaturaTalepResult { FaturaTalepleri = talepler.ToList() };
        }

        public async Task<FaturaTalepDetayResult> GetFaturaTalepDetayList(int BelgeID)
        {
            // Ordering by KALEMNO and then ID keeps lines that share a KALEMNO in insertion order.
            var detaylar = await _db.QueryAsync<FaturaTalepDetayRow>(@"
                SELECT t.ID, t.STOKID, s.STOKKODU, s.STOKADI, t.KALEMNO, t.SIPARISMIKTARI, t.BIRIMID, b.BIRIMADI AS BIRIM, t.BIRIMCARPAN,
                       t.BIRIMFIYATI, t.FATURAMIKTARI, t.ACIKLAMA, t.SIPARISID, t.OKUTMANO
                FROM FATURATALEPDETAY t
                LEFT JOIN STOK s ON s.ID = t.STOKID
                LEFT JOIN BIRIM b ON b.ID = t.BIRIMID
                WHERE t.FATURATALEPID = @BelgeID
                ORDER BY t.KALEMNO, t.ID", new { BelgeID });

            return new FaturaTalepDetayResult { FaturaTalepDetaylari = detaylar.ToList() };
        }

        public Task FaturaTalepSil(int Id, string formAdi, string belgeKodu)
        {
            return BelgeSil("FATURATALEP", "FATURATALEPDETAY", "FATURATALEPID", Id, formAdi, belgeKodu);
        }

        public Task FaturaTalepEkleGuncelle(FaturaTalepKayitRequest param)
        {
            // The header comes from param.talep and the lines from param.detay.
            return BelgeKaydet("FATURATALEP", param.talep, TalepKolonlari, "FATURATALEPDETAY", "FATURATALEPID", param.detay, TalepDetayKolonlari);
        }

        /// <summary>
        /// This is the shared header select. Callers append their own WHERE, and LEFT JOINs keep
        /// invoices that have no order, customer or address row.
        /// </summary>
        private const string FaturaSecimi = @"
                SELECT h.ID, h.SIPARISID, s.BELGEKODU AS SIPARISNO, h.BELGEKODU, h.BELGETARIHI, h.DEPOID, h.HAREKETTIPID, h.VADETARIHI,
                       h.CARIID, c.CARIKODU, c.CARIADI, h.CARIADRESID, a.ADRES, h.FIYATTIPID, h.ISKDVDAHIL, h.ISVADELI, h.SATISTIPI, h.ACIKLAMA,
                       h.ISKONTO1, h.ISKONTO2, h.ISKONTO3, h.ISKONTOTUTAR, h.KDVTUTARI, h.INDIRIMTUTARI, h.YUVARLAMATUTARI, h.ARATOPLAM, h.TOPLAMTUTAR
                FROM FATURA h
                LEFT JOIN SIPARIS s ON s.ID = h.SIPARISID
                LEFT JOIN CARI c ON c.ID = h.CARIID
                LEFT JOIN CARIADRES a ON a.ID = h.CARIADRESID";

        public async Task<FaturaResult> GetFaturaList(int? ID, DateTime? IlkTarih, DateTime? SonTarih, int? DepoID, int? HareketTipId, int? CariID, string BelgeKodu)
        {
            // HareketTipId narrows the shared filter to one movement type; null disables it.
            var faturalar = await _db.QueryAsync<FaturaRow>(FaturaSecimi + @"
                WHERE " + BelgeFiltresi + @"
                  AND (@HareketTipId IS NULL OR h.HAREKETTIPID = @HareketTipId)
                ORDER BY h.ID", new { ID, IlkTarih, SonTarih, DepoID, HareketTipId, CariID, BelgeKodu });

            return new FaturaResult { Faturalar = faturalar.ToList() };
        }

        public async Task<FaturaDetayResult> GetFaturaDetayList(int BelgeID)
        {
            // A line with no SIPARISDETAYID finds no sd row, so SiparisBakiyesi is null and
            // SIPBAKIYE becomes 0. Because the sum includes this invoice, a fully invoiced order
            // line shows 0 here as well.
            var detaylar = await _db.QueryAsync<FaturaDetayRow>(@"
                SELECT f.ID, f.SIPARISDETAYID, f.STOKID, s.STOKKODU, s.STOKADI, f.MIKTAR, COALESCE(" + SiparisBakiyesi + @", 0) AS SIPBAKIYE,
                       f.BIRIMID, b.BIRIMADI AS BIRIM, f.BIRIMCARPAN, f.BIRIMFIYATI, f.KDV, f.KDVTUTARI, f.INDIRIMTUTARI, f.TOPLAMTUTAR,
                       f.MALIYETFIYATI, f.ISKONTO1, f.ISKONTO2, f.ISKONTO3, f.ISKONTO4, f.ISKONTO5, f.ISKONTO6, f.MALFAZISK, f.ISKONTOTUTAR,
                       f.URUNISKONTOTUTAR, f.ALTISKONTOTUTAR
                FROM FATURADETAY f
                LEFT JOIN SIPARISDETAY sd ON sd.ID = f.SIPARISDETAYID
                LEFT JOIN STOK s ON s.ID = f.STOKID
                LEFT JOIN BIRIM b ON b.ID = f.BIRIMID
                WHERE f.FATURAID = @BelgeID
                ORDER BY f.ID", new { BelgeID });

            return new FaturaDetayResult { FaturaDetaylari = detaylar.ToList() };
        }

        public async Task<FaturaResult> GetFaturaSiparisMain(int ID)
        {
            // This builds a new invoice header from an order. ID 0 marks it as unsaved, and
            // BELGEKODU and BELGETARIHI are left at their defaults. An unknown order ID gives an
            // empty list.
            var faturalar = await _db.QueryAsync<FaturaRow>(@"
                SELECT 0 AS ID, s.ID AS SIPARISID, s.BELGEKODU AS SIPARISNO, s.DEPOID, s.CARIID, c.CARIKODU, c.CARIADI, s.CARIADRESID, a.ADRES,
                       s.FIYATTIPID, s.ISKDVDAHIL, s.ISVADELI, s.VADETARIHI
                FROM SIPARIS s
                LEFT JOIN CARI c ON c.ID = s.CARIID
                LEFT JOIN CARIADRES a ON a.ID = s.CARIADRESID
                WHERE s.ID = @ID", new { ID });

            return new FaturaResult { Faturalar = faturalar.ToList() };
        }

        public async Task<FaturaDetayResult> GetFaturaSiparisDetay(int BelgeID)
        {
            // The lateral subquery computes KALAN once per row, so it can fill both MIKTAR and
            // SIPBAKIYE and also be filtered. Lines with nothing left are dropped: for example,
            // ordered 10 and invoiced 10 gives 0, which is excluded. Price and KDV come from the
            // order line; discounts are not copied.
            var detaylar = await _db.QueryAsync<FaturaDetayRow>(@"
                SELECT sd.ID AS SIPARISDETAYID, sd.STOKID, s.STOKKODU, s.STOKADI, k.KALAN AS MIKTAR, k.KALAN AS SIPBAKIYE,
                       sd.BIRIMID, b.BIRIMADI AS BIRIM, sd.BIRIMCARPAN, sd.BIRIMFIYATI, sd.KDV
                FROM SIPARISDETAY sd
                CROSS JOIN LATERAL (SELECT " + SiparisBakiyesi + @" AS KALAN) k
                LEFT JOIN STOK s ON s.ID = sd.STOKID
                LEFT JOIN BIRIM b ON b.ID = sd.BIRIMID
                WHERE sd.SIPARISID = @BelgeID AND k.KALAN > 0
                ORDER BY sd.KALEMNO, sd.ID", new { BelgeID });

            return new FaturaDetayResult { FaturaDetaylari = detaylar.ToList() };
        }

        public Task FaturaSil(int Id, string formAdi, string belgeKodu)
        {
            return BelgeSil("FATURA", "FATURADETAY", "FATURAID", Id, formAdi, belgeKodu);
        }

        public Task FaturaEkleGuncelle(FaturaKayitRequest param)
        {
            return BelgeKaydet("FATURA", param.main, FaturaKolonlari, "FATURADETAY", "FATURAID", param.detay, FaturaDetayKolonlari);
        }

        /// <summary>
        /// 0, an empty string and the default date mean no filter.
        /// </summary>
        public async Task<FaturaOnKayitResult> GetFaturaMainOnKayitBrowse(int Id, int DepoID, string BelgeKodu, DateTime BelgeTarihi, string DepoAdi, string CariKodu, string CariAdi, string Aciklama, decimal ToplamTutar)
        {
            // A default BelgeTarihi is sent as null so that the date test is skipped; otherwise it
            // matches that single day. ToplamTutar must match exactly. CREATEUSER and CHANGEUSER
            // are user codes looked up in USERS.
            var kayitlar = await _db.QueryAsync<FaturaOnKayitRow>(@"
                SELECT o.ID, o.BELGEKODU, o.BELGETARIHI, o.CARIID, c.CARIKODU, c.CARIADI, o.DEPOID, d.DEPOKODU, d.DEPOADI, o.ACIKLAMA, o.TOPLAMTUTAR,
                       o.CREATEDATE, o.CREATEUSERID, u1.USERCODE AS CREATEUSER, o.CHANGEDATE, o.CHANGEUSERID, u2.USERCODE AS CHANGEUSER
                FROM FATURAONKAYIT o
                LEFT JOIN CARI c ON c.ID = o.CARIID
                LEFT JOIN DEPO d ON d.ID = o.DEPOID
                LEFT JOIN USERS u1 ON u1.ID = o.CREATEUSERID
                LEFT JOIN USERS u2 ON u2.ID = o.CHANGEUSERID
                WHERE (@Id = 0 OR o.ID = @Id)
                  AND (@DepoID = 0 OR o.DEPOID = @DepoID)
                  AND (@BelgeTarihi::date IS NULL OR o.BELGETARIHI::date = @BelgeTarihi::date)
                  AND (@ToplamTutar = 0 OR o.TOPLAMTUTAR = @ToplamTutar)
                  AND (COALESCE(@BelgeKodu, '') = '' OR o.BELGEKODU ILIKE '%' || @BelgeKodu || '%')
                  AND (COALESCE(@DepoAdi, '') = '' OR d.DEPOADI ILIKE '%' || @DepoAdi || '%')
                  AND (COALESCE(@CariKodu, '') = '' OR c.CARIKODU ILIKE '%' || @CariKodu || '%')
                  AND (COALESCE(@CariAdi, '') = '' OR c.CARIADI ILIKE '%' || @CariAdi || '%')
                  AND (COALESCE(@Aciklama, '') = '' OR o.ACIKLAMA ILIKE '%' || @Aciklama || '%')
                ORDER BY o.ID",
                new { Id, DepoID, BelgeKodu, BelgeTarihi = BelgeTarihi == default ? (DateTime?)null : BelgeTarihi, DepoAdi, CariKodu, CariAdi, Aciklama, ToplamTutar });

            return new FaturaOnKayitResult { FaturaOnKayitlari = kayitlar.ToList() };
        }

        /// <summary>
        /// Each pre-record beside the invoice with its CARIID and BELGEKODU. DURUM 1: the amounts agree,
        /// 2: they differ, 3: no such invoice; asking for DURUM 0 gives all.
        /// </summary>
        public async Task<FaturaOnKayitRaporResult> GetFaturaMainOnKayitReport(int? DepoID, int? CariID, DateTime? IlkTarih, DateTime? SonTarih, int DURUM)
        {
            // A pre-record is paired with an invoice by equal CARIID and BELGEKODU, and the
            // amounts are compared after rounding to 2 decimals; for example, 100.004 and 100.00
            // agree. With no match, BELGEID and FATURATUTARI are 0. Several invoices sharing that
            // pair give one row each, hence the ordering by ONKAYITID, BELGEID. The outer query
            // exists so that the computed DURUM can be filtered.
            var satirlar = await _db.QueryAsync<FaturaOnKayitRaporRow>(@"
                SELECT r.*, CASE r.DURUM WHEN 1 THEN 'Tutarlar uyumlu' WHEN 2 THEN 'Tutarlar farklı' ELSE 'Fatura bulunamadı' END AS DURUMACIKLAMA FROM (
                    SELECT o.ID AS ONKAYITID, COALESCE(f.ID, 0) AS BELGEID, COALESCE(f.HAREKETTIPID, 0) AS HAREKETTIPID, o.BELGEKODU, o.BELGETARIHI,
                           o.CARIID, c.CARIKODU, c.CARIADI, o.DEPOID, d.DEPOKODU, d.DEPOADI, o.CREATEDATE, o.CREATEUSERID,
                           COALESCE(f.TOPLAMTUTAR::numeric, 0) AS FATURATUTARI, o.TOPLAMTUTAR AS ONKAYITTUTARI, f.ACIKLAMA AS FATURAACIKLAMA,
                           o.ACIKLAMA AS ONKAYITACIKLAMA,
                           CASE WHEN f.ID IS NULL THEN 3 WHEN round(f.TOPLAMTUTAR::numeric, 2) = round(o.TOPLAMTUTAR, 2) THEN 1 ELSE 2 END AS DURUM
                    FROM FATURAONKAYIT o
                    LEFT JOIN FATURA f ON f.CARIID = o.CARIID AND f.BELGEKODU = o.BELGEKODU
                    LEFT JOIN CARI c ON c.ID = o.CARIID
                    LEFT JOIN DEPO d ON d.ID = o.DEPOID
                    WHERE (@DepoID IS NULL OR o.DEPOID = @DepoID)
                      AND (@CariID IS NULL OR o.CARIID = @CariID)
                      AND (@IlkTarih::date IS NULL OR o.BELGETARIHI::date >= @IlkTarih::date)
                      AND (@SonTarih::date IS NULL OR o.BELGETARIHI::date <= @SonTarih::date)) r
                WHERE @DURUM = 0 OR r.DURUM = @DURUM
                ORDER BY r.ONKAYITID, r.BELGEID", new { DepoID, CariID, IlkTarih, SonTarih, DURUM });

            return new FaturaOnKayitRaporResult { FaturaOnKayitRaporlari = satirlar.ToList() };
        }

        public Task FaturaOnKayitEkleGuncelle(FaturaOnKayitRequest param)
        {
            // A pre-record has no lines, so every line table argument is null.
            return BelgeKaydet("FATURAONKAYIT", param, OnKayitKolonlari, null, null, null, null);
        }

        public Task FaturaOnkayitSil(int Id)
        {
            // This deletes directly rather than through BelgeSil, since FATURAONKAYIT has no line
            // table; an unknown Id affects no rows.
            return _db.ExecuteAsync("DELETE FROM FATURAONKAYIT WHERE ID = @Id", new { Id });
        }
    }
}
