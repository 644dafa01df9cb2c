/*
 * Serves customer accounts and their addresses that changed after a given time, so a client can
 * pull only what is new since its last sync.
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
    public class CariServis : ServisTemel
    {
        public CariServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        /// <summary>
        /// The change test is strict (&gt;), so a row changed exactly at LastDate is not sent
        /// again. A null or empty searchString turns the search off; otherwise it does a
        /// case-insensitive substring match on either code or name.
        /// </summary>
        public async Task<List<Cari>> GetCariList(DateTime LastDate, string searchString)
        {
            var cariler = await _db.QueryAsync<Cari>(@"
                SELECT ID, CARIKODU, CARIADI, VERGINO, SATISFIYATTIPID, BAKIYE, ISEFATURA, ISAKTIF FROM CARI
                WHERE CHANGEDATE > @LastDate
                  AND (COALESCE(@searchString, '') = '' OR CARIKODU ILIKE '%' || @searchString || '%' OR CARIADI ILIKE '%' || @searchString || '%')
                ORDER BY ID", new { LastDate, searchString });

            return cariler.ToList();
        }

        /// <summary>
        /// Applies the same strict CHANGEDATE rule with no search, ordered by ID so paging clients
        /// see a stable order.
        /// </summary>
        public async Task<CariAdresResult> GetCariAdresList(DateTime LastDate)
        {
            var adresler = await _db.QueryAsync<CariAdres>(
                "SELECT ID, CARIID, ADRES, ISMERKEZ, ROTANO FROM CARIADRES WHERE CHANGEDATE > @LastDate ORDER BY ID", new { LastDate });

            return new CariAdresResult { CariAdresler = adresler.ToList() };
        }
    }
}
