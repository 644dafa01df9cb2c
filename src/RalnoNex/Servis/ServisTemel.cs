using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Dapper;

namespace RalnoNex.Servis
{
    /// <summary>
    /// What the document services share: the request's connection and user, comma lists of ids,
    /// the LOG row, and the save and delete of a document with its lines.
    /// </summary>
    public abstract class ServisTemel : IServis
    {
        protected readonly IDbConnection _db;
        protected readonly IAktifKullanici _aktifKullanici;

        protected ServisTemel(IDbConnection db, IAktifKullanici aktifKullanici)
        {
            _db = db;
            _aktifKullanici = aktifKullanici;
        }

        protected int KullaniciId => Convert.ToInt32(_aktifKullanici.Id);

        /// <summary>
        /// "3, 5,8" gives 3, 5 and 8.
        /// </summary>
        protected static int[] Idler(string ids)
        {
            return (ids ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(int.Parse).ToArray();
        }

        protected IDbTransaction IslemBaslat()
        {
            if (_db.State != ConnectionState.Open)
                _db.Open();
            return _db.BeginTransaction();
        }

        protected Task LogYaz(string formAdi, string islemTipi, string islemTipiAciklama, string oncekiKod, string yeniKod, IDbTransaction transaction = null)
        {
            return _db.ExecuteAsync(@"
                INSERT INTO LOG (FORMID, ISLEMTIPI, ISLEMTIPIACIKLAMA, ONCEKIKOD, YENIKOD, USERID, ISLEMTARIHI)
                VALUES ((SELECT ID FROM FORM WHERE FORMADI = @formAdi), @islemTipi, @islemTipiAciklama, @oncekiKod, @yeniKod, @USERID, @ISLEMTARIHI)",
                new { formAdi, islemTipi, islemTipiAciklama, oncekiKod, yeniKod, USERID = KullaniciId, ISLEMTARIHI = DateTime.Now }, transaction);
        }

        /// <summary>
        /// Deletes the document and its lines (detayTablo rows whose detayKolonu is the id) and logs
        /// the deletion under the form formAdi.
        /// </summary>
        protected async Task BelgeSil(string tablo, string detayTablo, string detayKolonu, int id, string formAdi, string belgeKodu)
        {
            using var transaction = IslemBaslat();
            await _db.ExecuteAsync($"DELETE FROM {detayTablo} WHERE {detayKolonu} = @id", new { id }, transaction);
            await _db.ExecuteAsync($"DELETE FROM {tablo} WHERE ID = @id", new { id }, transaction);
            await LogYaz(formAdi, "SIL", "Silme", belgeKodu, null, transaction);
            transaction.Commit();
        }

        /// <summary>
        /// Saves a header with ID 0 as a new row (CREATEDATE, CREATEUSERID), else updates it
        /// (CHANGEDATE, CHANGEUSERID); then each line with ID 0 is inserted, with ISDELETE 1 deleted,
        /// else updated. kolonlar and detayKolonlari name the columns, equal to the rows' properties,
        /// that the tables store. Returns the header's ID.
        /// </summary>
        protected async Task<int> BelgeKaydet(string tablo, object baslik, string[] kolonlar, string detayTablo, string detayKolonu, IEnumerable<object> detaylar, string[] detayKolonlari)
        {
            using var transaction = IslemBaslat();
            int id = ((dynamic)baslik).ID;
            var parametreler = new DynamicParameters(baslik);
            parametreler.Add("TARIH", DateTime.Now);
            parametreler.Add("KULLANICI", KullaniciId);

            if (id == 0)
                id = await _db.ExecuteScalarAsync<int>(EkleSql(tablo, kolonlar, ("CREATEDATE", "TARIH"), ("CREATEUSERID", "KULLANICI")), parametreler, transaction);
            else
                await _db.ExecuteAsync(GuncelleSql(tablo, kolonlar, ("CHANGEDATE", "TARIH"), ("CHANGEUSERID", "KULLANICI")), parametreler, transaction);

            foreach (dynamic detay in detaylar ?? Enumerable.Empty<object>())
            {
                var detayParametreleri = new DynamicParameters((object)detay);
                detayParametreleri.Add(detayKolonu, id);

                if (detay.ID == 0)
                    await _db.ExecuteAsync(EkleSql(detayTablo, detayKolonlari.Append(detayKolonu)), detayParametreleri, transaction);
                else if (detay.ISDELETE == 1)
                    await _db.ExecuteAsync($"DELETE FROM {detayTablo} WHERE ID = @ID", detayParametreleri, transaction);
                else
                    await _db.ExecuteAsync(GuncelleSql(detayTablo, detayKolonlari), detayParametreleri, transaction);
            }

            transaction.Commit();
            return id;
        }

        private static string EkleSql(string tablo, IEnumerable<string> kolonlar, params (string Kolon, string Parametre)[] ekler)
        {
            var hepsi = kolonlar.Select(k => (Kolon: k, Parametre: k)).Concat(ekler).ToList();
            return $"INSERT INTO {tablo} ({string.Join(", ", hepsi.Select(k => k.Kolon))}) VALUES ({string.Join(", ", hepsi.Select(k => "@" + k.Parametre))}) RETURNING ID";
        }

        private static string GuncelleSql(string tablo, IEnumerable<string> kolonlar, params (string Kolon, string Parametre)[] ekler)
        {
            var hepsi = kolonlar.Select(k => (Kolon: k, Parametre: k)).Concat(ekler);
            return $"UPDATE {tablo} SET {string.Join(", ", hepsi.Select(k => $"{k.Kolon} = @{k.Parametre}"))} WHERE ID = @ID";
        }
    }
}
