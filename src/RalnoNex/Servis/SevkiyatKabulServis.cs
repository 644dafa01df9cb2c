/*
 * Handles the acceptance of shipped goods. It lists shipment lines with how much of each has been
 * accepted, browses warehouse slips with many optional filters, and records or clears acceptances.
 * Acceptance quantities are stored as SEVKIYATKABUL rows keyed by shipment line. A slip's
 * ISSEVKKABUL flag is set when one of its lines is accepted and cleared when its acceptances are
 * removed. The slip line query is shared from SevkiyatServis.DepoFisSatirSql.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class SevkiyatKabulServis : ServisTemel
    {
        public SevkiyatKabulServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        public async Task<SevkiyatKabulList> GetSevkiyatKabulList(string belgeIds)
        {
            // KABULMIKTARI sums every acceptance row of the shipment line and is 0 when there is
            // none. The inner join to DEPOFIS drops shipment lines that have no slip.
            var satirlar = await _db.QueryAsync<SevkiyatKabulRow>(@"
                SELECT V.ID, V.DEPOFISID, F.BELGEKODU, V.STOKID, S.STOKKODU, S.STOKADI, V.MIKTAR, V.BIRIMID, B.BIRIMADI AS BIRIM, V.BIRIMCARPAN,
                       COALESCE((SELECT SUM(K.MIKTAR) FROM SEVKIYATKABUL K WHERE K.SEVKIYATID = V.ID), 0) AS KABULMIKTARI
                FROM SEVKIYAT V JOIN DEPOFIS F ON F.ID = V.DEPOFISID
                LEFT JOIN STOK S ON S.ID = V.STOKID LEFT JOIN BIRIM B ON B.ID = V.BIRIMID
                WHERE V.DEPOFISID = ANY(@ids) ORDER BY V.DEPOFISID, V.ID", new { ids = Idler(belgeIds) });

            return new SevkiyatKabulList { Satirlar = satirlar.ToList() };
        }

        public async Task<DepoFisBrowseResult> GetDepoFisBrowse(int id, string belgeKodu, DateTime? tarih, string cikisDepoAdi, string girisDepoAdi, int? cikisDepoId, int? girisDepoId, int? hareketTipId, int? malToplamaUserId, int? notGirisDepoId)
        {
            // Null ids, an id of 0, and null or empty texts switch their filter off. belgeKodu
            // must match exactly, while depot names match any part, ignoring case. notGirisDepoId
            // uses IS DISTINCT FROM, so slips with no receiving depot still pass. The COUNT is
            // cast to int because PostgreSQL returns bigint.
            var fisler = await _db.QueryAsync<DepoFisBrowseRow>(@"
                SELECT F.ID, F.BELGEKODU, F.BELGETARIHI, C.DEPOADI AS CIKISDEPOADI, G.DEPOADI AS GIRISDEPOADI, F.TOPLAMTUTAR,
                       F.ISMALTOPLAMA, F.ISARACYUKLEME, F.ISSEVKKABUL, (SELECT COUNT(*) FROM DEPOFISDETAY D WHERE D.DEPOFISID = F.ID)::int AS SATIRSAYISI
                FROM DEPOFIS F LEFT JOIN DEPO C ON C.ID = F.CIKISDEPOID LEFT JOIN DEPO G ON G.ID = F.GIRISDEPOID
                WHERE (@id = 0 OR F.ID = @id)
                  AND (COALESCE(@belgeKodu, '') = '' OR F.BELGEKODU = @belgeKodu)
                  AND (@tarih::date IS NULL OR F.BELGETARIHI::date = @tarih::date)
                  AND (COALESCE(@cikisDepoAdi, '') = '' OR C.DEPOADI ILIKE '%' || @cikisDepoAdi || '%')
                  AND (COALESCE(@girisDepoAdi, '') = '' OR G.DEPOADI ILIKE '%' || @girisDepoAdi || '%')
                  AND (@cikisDepoId IS NULL OR F.CIKISDEPOID = @cikisDepoId)
                  AND (@girisDepoId IS NULL OR F.GIRISDEPOID = @girisDepoId)
                  AND (@hareketTipId IS NULL OR F.HAREKETTIPID = @hareketTipId)
                  AND (@malToplamaUserId IS NULL OR F.MALTOPLAMAUSERID = @malToplamaUserId)
                  AND (@notGirisDepoId IS NULL OR F.GIRISDEPOID IS DISTINCT FROM @notGirisDepoId)
                ORDER BY F.ID", new { id, belgeKodu, tarih, cikisDepoAdi, girisDepoAdi, cikisDepoId, girisDepoId, hareketTipId, malToplamaUserId, notGirisDepoId });

            return new DepoFisBrowseResult { depoFisBrowse = fisler.ToList() };
        }

        /// <summary>
        /// The slips of GetDepoFisBrowse that are loaded and not yet accepted.
        /// </summary>
        public async Task<DepoFisBrowseResult> GetDepoKabulFisBrowse(int id, string belgeKodu, DateTime? tarih, string cikisDepoAdi, string girisDepoAdi, int? cikisDepoId, int? girisDepoId, int? hareketTipId, int? malToplamaUserId, int? notGirisDepoId)
        {
            var sonuc = await GetDepoFisBrowse(id, belgeKodu, tarih, cikisDepoAdi, girisDepoAdi, cikisDepoId, girisDepoId, hareketTipId, malToplamaUserId, notGirisDepoId);
            // This filtering happens in memory after the query: a slip stays only when
            // ISARACYUKLEME is not 0 and ISSEVKKABUL is not 1, so a slip with values 1 and 0 is
            // kept.
            sonuc.depoFisBrowse.RemoveAll(f => f.ISARACYUKLEME == 0 || f.ISSEVKKABUL == 1);
            return sonuc;
        }

        public async Task<DepoFisDetayTopluBrowse> GetDepoFisTopluDetayBrowse(string belgeIds, string barkod, string stokAdi)
        {
            // DepoFisSatirSql ends with its WHERE on @ids, which is why these conditions begin
            // with AND and why the ids parameter must be passed. A barcode matches when it is any
            // one of the line stock's barcodes.
            var satirlar = await _db.QueryAsync<DepoFisTopluDetayRow>(SevkiyatServis.DepoFisSatirSql + @"
                AND (COALESCE(@barkod, '') = '' OR EXISTS (SELECT 1 FROM STOKBARKOD K WHERE K.STOKID = D.STOKID AND K.BARKOD = @barkod))
                AND (COALESCE(@stokAdi, '') = '' OR S.STOKADI ILIKE '%' || @stokAdi || '%')
                ORDER BY D.DEPOFISID, D.KALEMNO", new { ids = Idler(belgeIds), barkod, stokAdi });

            return new DepoFisDetayTopluBrowse { depoFisTopluDetayBrowse = satirlar.ToList() };
        }

        /// <summary>
        /// Each line's accepted quantity replaces the one before; the lines' slips become accepted.
        /// </summary>
        public async Task SevkiyatKabulGuncelle(SevkiyatKabulKayitRequest param)
        {
            using var transaction = IslemBaslat();
            // The three statements run for each line as one command inside the transaction.
            // Earlier acceptances of the line are dropped, so the new quantity replaces the old
            // one instead of adding to it, and the line's slip is flagged. A null detay commits an
            // empty transaction.
            foreach (var satir in param.detay ?? [])
                await _db.ExecuteAsync(@"
                    DELETE FROM SEVKIYATKABUL WHERE SEVKIYATID = @ID;
                    INSERT INTO SEVKIYATKABUL (SEVKIYATID, MIKTAR, CREATEDATE, CREATEUSERID) VALUES (@ID, @KABULMIKTARI, LOCALTIMESTAMP, @kullanici);
                    UPDATE DEPOFIS SET ISSEVKKABUL = 1 WHERE ID = (SELECT DEPOFISID FROM SEVKIYAT WHERE ID = @ID)",
                    new { satir.ID, satir.KABULMIKTARI, kullanici = KullaniciId }, transaction);
            transaction.Commit();
        }

        public async Task SevkiyatKabulSil(string belgeIds)
        {
            // This runs without a transaction, with both statements in one command. Every
            // acceptance of every shipment line on the listed slips is removed, and those slips go
            // back to ISSEVKKABUL 0.
            await _db.ExecuteAsync(@"
                DELETE FROM SEVKIYATKABUL WHERE SEVKIYATID IN (SELECT ID FROM SEVKIYAT WHERE DEPOFISID = ANY(@ids));
                UPDATE DEPOFIS SET ISSEVKKABUL = 0 WHERE ID = ANY(@ids)", new { ids = Idler(belgeIds) });
        }
    }
}
