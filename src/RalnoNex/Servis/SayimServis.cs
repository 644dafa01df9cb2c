/*
 * Serves stock counts. It lists count lines with the stock's balance in the count's warehouse and
 * browses counts and their lines with optional filters. It saves and deletes counts through
 * ServisTemel's BelgeKaydet and BelgeSil. GrupSayimOlustur builds a new count from every stock in
 * a group and then stamps its BELGEKODU from the new ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class SayimServis : ServisTemel
    {
        public SayimServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        public async Task<SayimList> GetSayimList(string belgeId)
        {
            // belgeId is a comma list parsed by Idler, so several counts come back together,
            // ordered by count and then by line. BAKIYE sums all STOKHAREKET quantities for the
            // stock in the count's DEPOID and is 0 when there are none.
            var satirlar = await _db.QueryAsync<SayimListRow>(@"
                SELECT D.ID, D.SAYIMID, D.STOKID, S.STOKKODU, S.STOKADI, D.MIKTAR, D.BIRIMID, B.BIRIMADI AS BIRIM, D.BIRIMCARPAN,
                       COALESCE((SELECT SUM(H.MIKTAR) FROM STOKHAREKET H WHERE H.STOKID = D.STOKID AND H.DEPOID = C.DEPOID), 0) AS BAKIYE
                FROM SAYIMDETAY D
                JOIN SAYIM C ON C.ID = D.SAYIMID
                LEFT JOIN STOK S ON S.ID = D.STOKID
                LEFT JOIN BIRIM B ON B.ID = D.BIRIMID
                WHERE D.SAYIMID = ANY(@ids)
                ORDER BY D.SAYIMID, D.ID", new { ids = Idler(belgeId) });

            return new SayimList { sayimList = satirlar.ToList() };
        }

        public async Task<SayimGrupResult> GetSayimGrupList()
        {
            // The inner join leaves out groups that have no stock, so every returned row has a
            // STOKSAYISI of at least 1.
            var gruplar = await _db.QueryAsync<SayimGrupRow>(@"
                SELECT G.ID, G.GRUPNO, G.GRUPADI, COUNT(*) AS STOKSAYISI
                FROM STOKGRUP G JOIN STOK S ON S.GRUPID = G.ID
                GROUP BY G.ID, G.GRUPNO, G.GRUPADI
                ORDER BY G.ID");

            return new SayimGrupResult { sayimGrupList = gruplar.ToList() };
        }

        public async Task<SayimBrowseResult> GetSayimBrowse(string belgeKodu, DateTime? tarih, int depoId)
        {
            // Each filter is off when it is empty: a null or empty belgeKodu, a null tarih or a
            // depoId of 0. belgeKodu matches any part of the code, ignoring case, and tarih
            // compares dates only.
            var sayimlar = await _db.QueryAsync<SayimRow>(@"
                SELECT C.ID, C.BELGEKODU, C.BELGETARIHI, C.DEPOID, D.DEPOADI, C.GRUPID, C.ACIKLAMA,
                       (SELECT COUNT(*) FROM SAYIMDETAY X WHERE X.SAYIMID = C.ID) AS SATIRSAYISI
                FROM SAYIM C
                LEFT JOIN DEPO D ON D.ID = C.DEPOID
                WHERE (COALESCE(@belgeKodu, '') = '' OR C.BELGEKODU ILIKE '%' || @belgeKodu || '%')
                  AND (CAST(@tarih AS date) IS NULL OR CAST(C.BELGETARIHI AS date) = CAST(@tarih AS date))
                  AND (@depoId = 0 OR C.DEPOID = @depoId)
                ORDER BY C.ID", new { belgeKodu, tarih, depoId });

            return new SayimBrowseResult { sayimBrowse = sayimlar.ToList() };
        }

        public async Task<SayimDetayBrowseResult> GetSayimDetayBrowse(int belgeId, string stokKodu, string stokAdi)
        {
            // A stock code or name filter drops lines whose stock row is missing, because the
            // left-joined columns are then null and ILIKE fails.
            var satirlar = await _db.QueryAsync<SayimDetayRow>(@"
                SELECT D.ID, D.STOKID, S.STOKKODU, S.STOKADI, D.MIKTAR, D.BIRIMID, B.BIRIMADI AS BIRIM, D.BIRIMCARPAN
                FROM SAYIMDETAY D
                LEFT JOIN STOK S ON S.ID = D.STOKID
                LEFT JOIN BIRIM B ON B.ID = D.BIRIMID
                WHERE D.SAYIMID = @belgeId
                  AND (COALESCE(@stokKodu, '') = '' OR S.STOKKODU ILIKE '%' || @stokKodu || '%')
                  AND (COALESCE(@stokAdi, '') = '' OR S.STOKADI ILIKE '%' || @stokAdi || '%')
                ORDER BY D.ID", new { belgeId, stokKodu, stokAdi });

            return new SayimDetayBrowseResult { sayimDetayBrowse = satirlar.ToList() };
        }

        public Task SayimSil(int Id, string formAdi, string belgeKodu)
        {
            return BelgeSil("SAYIM", "SAYIMDETAY", "SAYIMID", Id, formAdi, belgeKodu);
        }

        public Task SayimEkleGuncelle(SayimKayitRequest param)
        {
            return Kaydet(param.main, param.detay);
        }

        public async Task GrupSayimOlustur(int grupId, int depoId)
        {
            // The query selects no ID or MIKTAR, so each line keeps its default ID and is inserted
            // by BelgeKaydet. The 1.0 literal is cast to float8 because PostgreSQL would otherwise
            // return it as numeric.
            var satirlar = await _db.QueryAsync<SayimDetayRow>(
                "SELECT ID AS STOKID, BIRIMID, 1.0::float8 AS BIRIMCARPAN FROM STOK WHERE GRUPID = @grupId ORDER BY ID", new { grupId });
            var sayim = new SayimRow { BELGETARIHI = DateTime.Today, DEPOID = depoId, GRUPID = grupId };
            var id = await Kaydet(sayim, satirlar);
            // This runs after BelgeKaydet has committed, outside its transaction. A new count with
            // ID 42 gets BELGEKODU 'SYM42'.
            await _db.ExecuteAsync("UPDATE SAYIM SET BELGEKODU = 'SYM' || ID WHERE ID = @id", new { id });
        }

        private Task<int> Kaydet(SayimRow sayim, IEnumerable<SayimDetayRow> satirlar)
        {
            // The names in both arrays are bound as parameters from the header and line objects,
            // so a column added here needs a property of the same name.
            return BelgeKaydet("SAYIM", sayim, new[] { "BELGEKODU", "BELGETARIHI", "DEPOID", "GRUPID", "ACIKLAMA" },
                "SAYIMDETAY", "SAYIMID", satirlar, new[] { "STOKID", "MIKTAR", "BIRIMID", "BIRIMCARPAN" });
        }
    }
}
