/*
 * Lists, reads, saves and deletes IRSALIYETALEP and IRSALIYE documents, each made of a header
 * table and a detail table. Both header lists end in the shared Suzgec text, and each adds its own
 * leading conditions in front of it. The detail queries fetch the lines of one header. Saving and
 * deleting are handed to BelgeKaydet and BelgeSil, which receive the table names, the detail
 * column that links to the header and, for saving, the column lists declared here.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class IrsaliyeServis : ServisTemel
    {
        /// <summary>
        /// Starts with AND, so it must follow a WHERE that already holds a condition, and ends with
        /// ORDER BY, so nothing may follow it. Each caller's parameter object must supply all six
        /// names it uses. Each filter is off when its value is null, and BelgeKodu also when empty.
        /// The dates are cast to date and SonTarih is inclusive: with both set to the same day, the
        /// filter keeps documents from that day's midnight up to the next midnight.
        /// </summary>
        private const string Suzgec = @"
                  AND (@ID IS NULL OR T.ID = @ID)
                  AND (CAST(@IlkTarih AS date) IS NULL OR T.BELGETARIHI >= CAST(@IlkTarih AS date))
                  AND (CAST(@SonTarih AS date) IS NULL OR T.BELGETARIHI < CAST(@SonTarih AS date) + 1)
                  AND (@DepoID IS NULL OR T.DEPOID = @DepoID)
                  AND (@CariID IS NULL OR T.CARIID = @CariID)
                  AND (COALESCE(@BelgeKodu, '') = '' OR T.BELGEKODU = @BelgeKodu)
                ORDER BY T.ID";

        /// <summary>
        /// The columns handed to BelgeKaydet for each header and detail table. Neither ID nor the
        /// detail table's link column is among them.
        /// </summary>
        private static readonly string[] TalepKolonlari = { "BELGEKODU", "BELGETARIHI", "CARIID", "DEPOID", "ACIKLAMA", "DURUMU", "DURUMACIKLAMA", "IRSTYPE", "SIPARISID" };
        private static readonly string[] TalepDetayKolonlari = { "STOKID", "KALEMNO", "SIPARISMIKTARI", "BIRIMID", "BIRIMCARPAN", "IRSALIYEMIKTARI", "ACIKLAMA", "SIPARISID", "OKUTMANO" };
        private static readonly string[] IrsaliyeKolonlari = { "BELGEKODU", "BELGETARIHI", "DEPOID", "HAREKETTIPID", "VADETARIHI", "DURUMU", "CARIID", "CARIADRESID", "FIYATTIPID", "ISKDVDAHIL", "ISVADELI", "SATISTIPI", "ACIKLAMA", "ISKONTO1", "ISKONTO2", "ISKONTO3", "ISKONTOTUTAR", "KDVTUTARI", "INDIRIMTUTARI", "YUVARLAMATUTARI", "ARATOPLAM", "TOPLAMTUTAR" };
        private static readonly string[] IrsaliyeDetayKolonlari = { "STOKID", "MIKTAR", "BIRIMID", "BIRIMCARPAN", "BIRIMFIYATI", "KDV", "KDVTUTARI", "INDIRIMTUTARI", "TOPLAMTUTAR", "MALIYETFIYATI", "ISKONTO1", "ISKONTO2", "ISKONTO3", "ISKONTO4", "ISKONTO5", "ISKONTO6", "MALFAZISK", "ISKONTOTUTAR", "URUNISKONTOTUTAR", "ALTISKONTOTUTAR" };

        public IrsaliyeServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        /// <summary>
        /// IrsType and Durumu are this list's own filters, each off when null. SIPARISKODU is the
        /// code of the header's own SIPARISID. SIPARISIDS and SIPARISBELGEKODLARI list,
        /// comma-separated and in ID order, each distinct order named by the header's lines; for
        /// example, lines naming orders 8, 5 and 8 give "5,8". LEFT JOIN LATERAL ... ON true keeps
        /// headers whose lines name no order, with both lists null.
        /// </summary>
        public async Task<IrsaliyeTalepResult> GetIrsaliyeTalepList(int? ID, DateTime? IlkTarih, DateTime? SonTarih, int? DepoID, int? IrsType, int? Durumu, int? CariID, string BelgeKodu)
        {
            var talepler = await _db.QueryAsync<IrsaliyeTalepRow>(@"
                SELECT T.*, C.CARIKODU, C.CARIADI, D.DEPOKODU, D.DEPOADI, S.BELGEKODU AS SIPARISKODU, O.SIPARISIDS, O.SIPARISBELGEKODLARI
                FROM IRSALIYETALEP T
                LEFT JOIN CARI C ON C.ID = T.CARIID
                LEFT JOIN DEPO D ON D.ID = T.DEPOID
                LEFT JOIN SIPARIS S ON S.ID = T.SIPARISID
                LEFT JOIN LATERAL (SELECT string_agg(SS.ID::text, ',' ORDER BY SS.ID) AS SIPARISIDS, string_agg(SS.BELGEKODU, ',' ORDER BY SS.ID) AS SIPARISBELGEKODLARI
                    FROM SIPARIS SS WHERE SS.ID IN (SELECT TD.SIPARISID FROM IRSALIYETALEPDETAY TD WHERE TD.IRSALIYETALEPID = T.ID)) O ON true
                WHERE (@IrsType IS NULL OR T.IRSTYPE = @IrsType)
                  AND (@Durumu IS NULL OR T.DURUMU = @Durumu)" + Suzgec,
                new { ID, IlkTarih, SonTarih, DepoID, IrsType, Durumu, CariID, BelgeKodu });

            return new IrsaliyeTalepResult { IrsaliyeTalepleri = talepler.ToList() };
        }

        /// <summary>
        /// The lines are sorted by KALEMNO, with ID breaking ties.
        /// </summary>
        public async Task<IrsaliyeTalepDetayResult> GetIrsaliyeTalepDetayList(int BelgeID)
        {
            var detaylar = await _db.QueryAsync<IrsaliyeTalepDetayRow>(@"
                SELECT TD.*, S.STOKKODU, S.STOKADI, B.BIRIMADI AS BIRIM
                FROM IRSALIYETALEPDETAY TD
                LEFT JOIN STOK S ON S.ID = TD.STOKID
                LEFT JOIN BIRIM B ON B.ID = TD.BIRIMID
                WHERE TD.IRSALIYETALEPID = @BelgeID
                ORDER BY TD.KALEMNO, TD.ID", new { BelgeID });

            return new IrsaliyeTalepDetayResult { IrsaliyeTalepDetaylari = detaylar.ToList() };
        }

        /// <summary>
        /// Passes the header table, its detail table and the detail column that points at the
        /// header, along with the form name and document code.
        /// </summary>
        public Task IrsaliyeTalepSil(int Id, string formAdi, string belgeKodu)
        {
            return BelgeSil("IRSALIYETALEP", "IRSALIYETALEPDETAY", "IRSALIYETALEPID", Id, formAdi, belgeKodu);
        }

        /// <summary>
        /// param.talep is saved as the header and param.detay as its lines.
        /// </summary>
        public Task IrsaliyeTalepEkleGuncelle(IrsaliyeTalepKayitRequest param)
        {
            return BelgeKaydet("IRSALIYETALEP", param.talep, TalepKolonlari, "IRSALIYETALEPDETAY", "IRSALIYETALEPID", param.detay, TalepDetayKolonlari);
        }

        /// <summary>
        /// HareketTipId is this list's own filter, off when null. ADRES comes from the CARIADRES
        /// row named by CARIADRESID.
        /// </summary>
        public async Task<IrsaliyeResult> GetIrsaliyeList(int? ID, DateTime? IlkTarih, DateTime? SonTarih, int? DepoID, int? HareketTipId, int? CariID, string BelgeKodu)
        {
            var irsaliyeler = await _db.QueryAsync<IrsaliyeRow>(@"
                SELECT T.*, C.CARIKODU, C.CARIADI, A.ADRES
                FROM IRSALIYE T
                LEFT JOIN CARI C ON C.ID = T.CARIID
                LEFT JOIN CARIADRES A ON A.ID = T.CARIADRESID
                WHERE (@HareketTipId IS NULL OR T.HAREKETTIPID = @HareketTipId)" + Suzgec,
                new { ID, IlkTarih, SonTarih, DepoID, HareketTipId, CariID, BelgeKodu });

            return new IrsaliyeResult { Irsaliyeler = irsaliyeler.ToList() };
        }

        public async Task<IrsaliyeDetayResult> GetIrsaliyeDetayList(int BelgeID)
        {
            var detaylar = await _db.QueryAsync<IrsaliyeDetayRow>(@"
                SELECT DT.*, S.STOKKODU, S.STOKADI, B.BIRIMADI AS BIRIM
                FROM IRSALIYEDETAY DT
                LEFT JOIN STOK S ON S.ID = DT.STOKID
                LEFT JOIN BIRIM B ON B.ID = DT.BIRIMID
                WHERE DT.IRSALIYEID = @BelgeID
                ORDER BY DT.ID", new { BelgeID });

            return new IrsaliyeDetayResult { IrsaliyeDetaylari = detaylar.ToList() };
        }

        /// <summary>
        /// Same call shape as IrsaliyeTalepSil, for the IRSALIYE tables.
        /// </summary>
        public Task IrsaliyeSil(int Id, string formAdi, string belgeKodu)
        {
            return BelgeSil("IRSALIYE", "IRSALIYEDETAY", "IRSALIYEID", Id, formAdi, belgeKodu);
        }

        public Task IrsaliyeEkleGuncelle(IrsaliyeKayitRequest param)
        {
            // param.main is saved as the header and param.detay as its lines.
            return BelgeKaydet("IRSALIYE", param.main, IrsaliyeKolonlari, "IRSALIYEDETAY", "IRSALIYEID", param.detay, IrsaliyeDetayKolonlari);
        }
    }
}
