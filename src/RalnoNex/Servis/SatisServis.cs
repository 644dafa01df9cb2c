/*
 * Reads sales orders and online orders with their lines, and writes how much of each line has been
 * met. Both kinds of document share the SatirSql line query, which string.Format fills with the
 * line table and its foreign key column, and they share the private KarsilananlariYaz writer. Each
 * update method writes the lines first and then derives the header's status from them. Both steps
 * run inside one transaction started by IslemBaslat, which is committed only after both.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class SatisServis : ServisTemel
    {
        public SatisServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        /// <summary>
        /// The lines of SIPARISDETAY or ONLINESIPARISDETAY; the barcode is the one of the line's unit if there is one.
        /// </summary>
        private const string SatirSql = @"
            SELECT L.ID, L.STOKID, S.STOKKODU, S.STOKADI, L.BIRIMID, B.BIRIMADI AS BIRIM, L.BIRIMCARPAN, L.MIKTAR, L.KARSILANANMIKTAR, L.BIRIMFIYATI,
                   (SELECT SB.BARKOD FROM STOKBARKOD SB WHERE SB.STOKID = L.STOKID ORDER BY SB.BIRIMID IS NOT DISTINCT FROM L.BIRIMID DESC, SB.ID LIMIT 1) AS BARKOD
            FROM {0} L LEFT JOIN STOK S ON S.ID = L.STOKID LEFT JOIN BIRIM B ON B.ID = L.BIRIMID
            WHERE L.{1} = @belgeId ORDER BY L.KALEMNO, L.ID";

        public async Task<SatisSiparisList> GetSiparisList(int belgeId)
        {
            // If no SIPARIS row has this id, siparisMain keeps its default value while the lines
            // are still queried.
            var main = await _db.QueryFirstOrDefaultAsync<SatisSiparisMainRow>(@"
                SELECT S.ID, S.BELGEKODU, C.CARIADI, S.BELGETARIHI, S.DEPOID, D.DEPOADI, S.ACIKLAMA, S.TOPLAMTUTAR
                FROM SIPARIS S LEFT JOIN CARI C ON C.ID = S.CARIID LEFT JOIN DEPO D ON D.ID = S.DEPOID WHERE S.ID = @belgeId", new { belgeId });
            // {0} and {1} become SIPARISDETAY and SIPARISID. The barcode subquery sorts first a
            // barcode whose BIRIMID matches the line's, with NULLs counting as equal, and then by
            // lowest ID. A stock with no barcode for that unit still gets its lowest-ID barcode.
            var satirlar = await _db.QueryAsync<SatisSiparisDetayRow>(string.Format(SatirSql, "SIPARISDETAY", "SIPARISID"), new { belgeId });
            return new SatisSiparisList { siparisMain = main, siparisRows = satirlar.ToList() };
        }

        public async Task<OnlineSatisSiparisList> GetOnlineSiparisList(int belgeId)
        {
            var main = await _db.QueryFirstOrDefaultAsync<OnlineSiparisRow>(@"
                SELECT ID, SUBEID, PLATFORMTYPE, ORDERSTATE, ORDERID, BELGETARIHI, DELIVERYTIME, CUSTOMERNAME, ACIKLAMA, TOPLAMTUTAR, ISTOPLANDI
                FROM ONLINESIPARIS WHERE ID = @belgeId", new { belgeId });
            // The same line query is filled with ONLINESIPARISDETAY and ONLINESIPARISID, so both
            // methods return lines of the same shape.
            var satirlar = await _db.QueryAsync<SatisSiparisDetayRow>(string.Format(SatirSql, "ONLINESIPARISDETAY", "ONLINESIPARISID"), new { belgeId });
            return new OnlineSatisSiparisList { siparisMain = main, siparisRows = satirlar.ToList() };
        }

        /// <summary>
        /// Sets the met quantities; DURUMU becomes 'KAPALI' when every line is fully met, else 'ACIK'.
        /// </summary>
        public async Task SatisSiparisKarsilamaGuncelle(SatisSiparisKarsilamaKayitRequest param)
        {
            using var transaction = IslemBaslat();
            // Lines are written before the header update so that the EXISTS test below sees the
            // new quantities. For lines of 5/5 and 3/2 (MIKTAR/KARSILANANMIKTAR) one line is
            // short, so DURUMU becomes 'ACIK'. An order with no lines becomes 'KAPALI'.
            await KarsilananlariYaz("SIPARISDETAY", "SIPARISID", param, transaction);
            await _db.ExecuteAsync(@"
                UPDATE SIPARIS SET CHANGEDATE = @tarih, CHANGEUSERID = @kullanici,
                    DURUMU = CASE WHEN EXISTS (SELECT 1 FROM SIPARISDETAY WHERE SIPARISID = @ID AND KARSILANANMIKTAR < MIKTAR) THEN 'ACIK' ELSE 'KAPALI' END
                WHERE ID = @ID", new { param.ID, tarih = DateTime.Now, kullanici = KullaniciId }, transaction);
            transaction.Commit();
        }

        /// <summary>
        /// Sets the picked quantities; ISTOPLANDI becomes 1 when every line is fully picked.
        /// </summary>
        public async Task OnlineSatisSiparisKarsilamaGuncelle(SatisSiparisKarsilamaKayitRequest param)
        {
            using var transaction = IslemBaslat();
            await KarsilananlariYaz("ONLINESIPARISDETAY", "ONLINESIPARISID", param, transaction);
            // ISTOPLANDI is 0 while any line has less picked than ordered and 1 otherwise,
            // including when the order has no lines.
            await _db.ExecuteAsync(@"
                UPDATE ONLINESIPARIS SET ISTOPLANDI = CASE WHEN EXISTS (SELECT 1 FROM ONLINESIPARISDETAY WHERE ONLINESIPARISID = @ID AND KARSILANANMIKTAR < MIKTAR) THEN 0 ELSE 1 END
                WHERE ID = @ID", new { param.ID }, transaction);
            transaction.Commit();
        }

        private async Task KarsilananlariYaz(string tablo, string kolon, SatisSiparisKarsilamaKayitRequest param, IDbTransaction transaction)
        {
            // A null detay writes no lines. The extra match on the document column means a line ID
            // that belongs to another document updates nothing.
            foreach (var satir in param.detay ?? new())
                await _db.ExecuteAsync($"UPDATE {tablo} SET KARSILANANMIKTAR = @KARSILANANMIKTAR WHERE ID = @ID AND {kolon} = @belgeId",
                    new { satir.ID, satir.KARSILANANMIKTAR, belgeId = param.ID }, transaction);
        }
    }
}
