/*
 * Drives picking and shipping on warehouse slips (DEPOFIS) and their lines (DEPOFISDETAY). Picked
 * quantities are stored as SEVKIYAT rows linked to a slip line. DepoFisSatirSql sums these rows
 * per line in base units for listing, and SevkiyatKabulServis reuses it. Other methods set the
 * slip's stage flags and stamps, check a picked quantity against the slip and the branch stock,
 * and add slip lines.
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
    public class SevkiyatServis : ServisTemel
    {
        public SevkiyatServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }

        /// <summary>
        /// Lines of the slips @ids with what is shipped of each (in the line's unit) and its last shipment line.
        /// </summary>
        internal const string DepoFisSatirSql = @"
            SELECT D.ID, D.DEPOFISID, F.BELGEKODU, D.KALEMNO, D.STOKID, S.STOKKODU, S.STOKADI, D.MIKTAR, D.BIRIMID, B.BIRIMADI AS BIRIM,
                   D.BIRIMCARPAN, D.BIRIMFIYATI, V.TABAN / NULLIF(D.BIRIMCARPAN, 0) AS SEVKIYATMIKTARI, V.SEVKIYATID
            FROM DEPOFISDETAY D JOIN DEPOFIS F ON F.ID = D.DEPOFISID
            LEFT JOIN STOK S ON S.ID = D.STOKID LEFT JOIN BIRIM B ON B.ID = D.BIRIMID
            LEFT JOIN (SELECT DEPOFISDETAYID, SUM(MIKTAR * BIRIMCARPAN) AS TABAN, MAX(ID) AS SEVKIYATID FROM SEVKIYAT GROUP BY DEPOFISDETAYID) V ON V.DEPOFISDETAYID = D.ID
            WHERE D.DEPOFISID = ANY(@ids)";

        public async Task<SevkiyatList> GetSevkiyatList(string belgeId, int maltoplamaUserId, int? siparisGrupTipi)
        {
            // SEVKIYATMIKTARI in the shared query is the shipped total in base units divided by
            // the line's BIRIMCARPAN. For example, shipments of 2×12 and 6×1 give 30, which a line
            // with BIRIMCARPAN 12 shows as 2.5. The value is null when nothing is shipped or the
            // multiplier is 0.
            var satirlar = await _db.QueryAsync<SevkiyatListRow>(DepoFisSatirSql + @"
                AND F.MALTOPLAMAUSERID = @maltoplamaUserId AND (@siparisGrupTipi IS NULL OR F.SIPARISGRUPTIPI = @siparisGrupTipi)
                ORDER BY D.DEPOFISID, D.KALEMNO", new { ids = Idler(belgeId), maltoplamaUserId, siparisGrupTipi });

            return new SevkiyatList { Satirlar = satirlar.ToList() };
        }

        public Task SevkiyatSil(int Id, string formAdi, string belgeKodu)
        {
            // Here SEVKIYAT acts as the header and SEVKIYATKABUL as its lines, so a shipment line
            // is deleted together with its acceptances and the deletion is logged.
            return BelgeSil("SEVKIYAT", "SEVKIYATKABUL", "SEVKIYATID", Id, formAdi, belgeKodu);
        }

        /// <summary>
        /// The slip DEPOFISID is the header: only its change stamps are written.
        /// </summary>
        public Task SevkiyatEkleGuncelle(SevkiyatKayitRequest param)
        {
            // With no header columns, BelgeKaydet only stamps CHANGEDATE and CHANGEUSERID on an
            // existing slip. Each SEVKIYAT line gets DEPOFISID set to the slip id and is inserted,
            // deleted or updated according to its ID and ISDELETE.
            return BelgeKaydet("DEPOFIS", new { ID = param.DEPOFISID }, [], "SEVKIYAT", "DEPOFISID", param.detay,
                ["DEPOFISDETAYID", "STOKID", "MIKTAR", "BIRIMID", "BIRIMCARPAN", "NEDENID"]);
        }

        public async Task SevkiyatDurumGuncelle(int belgeId, int durum, int islemTipi)
        {
            // The column name comes only from this switch, and any islemTipi other than 1, 2 or 3
            // throws before the database is touched.
            var kolon = islemTipi switch
            {
                1 => "ISMALTOPLAMA",
                2 => "ISARACYUKLEME",
                3 => "ISSEVKKABUL",
                _ => throw new Exception("Geçersiz işlem tipi."),
            };
            await _db.ExecuteAsync($"UPDATE DEPOFIS SET {kolon} = @durum WHERE ID = @belgeId", new { durum, belgeId });
        }

        public async Task<List<MasrafTipi>> GetMasrafTipList(int recordcount, int id, string masrafadi, string grupadi, int? dagilimsekli)
        {
            // A recordcount of 0 becomes LIMIT NULL, which PostgreSQL treats as no limit.
            var tipler = await _db.QueryAsync<MasrafTipi>(@"
                SELECT ID, MASRAFADI, GRUPADI, DAGILIMSEKLI FROM MASRAFTIPI
                WHERE (@id = 0 OR ID = @id)
                  AND (COALESCE(@masrafadi, '') = '' OR MASRAFADI ILIKE '%' || @masrafadi || '%')
                  AND (COALESCE(@grupadi, '') = '' OR GRUPADI ILIKE '%' || @grupadi || '%')
                  AND (@dagilimsekli IS NULL OR DAGILIMSEKLI = @dagilimsekli)
                ORDER BY ID LIMIT NULLIF(@recordcount, 0)", new { recordcount, id, masrafadi, grupadi, dagilimsekli });

            return tipler.ToList();
        }

        /// <summary>
        /// Compares miktar, turned into base units by the stock's unit birimid, with what slip talepid
        /// still asks for of the stock and with the balance of branch subeid.
        /// </summary>
        public async Task<MiktarKontrolResult> GetMalToplamaMiktarKontrol(int talepid, int stokid, int subeid, double miktar, int birimid, int fiyattipid, int nedenid, int eksikurunkontrol)
        {
            // The three columns fill the tuple in order. The first is the multiplier of birimid
            // among the stock's second and third units, or 1 for any other unit or a missing
            // stock. The second is the slip's requested base quantity of the stock minus what
            // SEVKIYAT already holds. The third is the stock's movements summed over the branch's
            // depots.
            var (carpan, kalan, bakiye) = await _db.QuerySingleAsync<(double, double, double)>(@"
                SELECT COALESCE((SELECT CASE @birimid WHEN BIRIMID2 THEN BIRIMCARPAN2 WHEN BIRIMID3 THEN BIRIMCARPAN3 ELSE 1 END FROM STOK WHERE ID = @stokid), 1),
                       (SELECT COALESCE(SUM(MIKTAR * BIRIMCARPAN), 0) FROM DEPOFISDETAY WHERE DEPOFISID = @talepid AND STOKID = @stokid)
                     - (SELECT COALESCE(SUM(MIKTAR * BIRIMCARPAN), 0) FROM SEVKIYAT WHERE DEPOFISID = @talepid AND STOKID = @stokid),
                       (SELECT COALESCE(SUM(H.MIKTAR), 0) FROM STOKHAREKET H JOIN DEPO P ON P.ID = H.DEPOID WHERE P.SUBEID = @subeid AND H.STOKID = @stokid)",
                new { talepid, stokid, subeid, birimid });

            var taban = miktar * carpan;
            // The checks run in order and only the first hit is reported; an empty message means
            // the quantity passes. With miktar 2 and carpan 12, taban is 24, which passes neither
            // kalan 30 nor bakiye 100. With eksikurunkontrol 1 and nedenid 0, however, the short
            // pick asks for a reason.
            var mesaj = taban > kalan ? $"Toplanan miktar fişte kalan miktarı ({kalan} temel birim) aşıyor."
                : taban > bakiye ? $"Şubede yeterli stok yok (bakiye {bakiye})."
                : eksikurunkontrol == 1 && taban < kalan && nedenid == 0 ? "Eksik toplanan ürün için neden seçilmeli."
                : "";
            return new MiktarKontrolResult { MESAJ = mesaj };
        }

        public async Task MalToplamaTarihUpdate(int id)
        {
            await _db.ExecuteAsync("UPDATE DEPOFIS SET MALTOPLAMATARIHI = LOCALTIMESTAMP WHERE ID = @id", new { id });
        }

        /// <summary>
        /// Each given slip line's shipment lines are replaced by one with the picked quantity.
        /// </summary>
        public async Task MalToplamaUpdate(MalToplamaRequest malToplamaRequest)
        {
            using var transaction = IslemBaslat();
            // For each line, every earlier SEVKIYAT row of that slip line is deleted. One new row
            // then copies the slip, stock, unit and multiplier from DEPOFISDETAY. A DEPOFISDETAYID
            // with no slip line only deletes, because the SELECT yields no row.
            foreach (var satir in malToplamaRequest.detay ?? [])
                await _db.ExecuteAsync(@"
                    DELETE FROM SEVKIYAT WHERE DEPOFISDETAYID = @DEPOFISDETAYID;
                    INSERT INTO SEVKIYAT (DEPOFISID, DEPOFISDETAYID, STOKID, MIKTAR, BIRIMID, BIRIMCARPAN, NEDENID)
                    SELECT DEPOFISID, ID, STOKID, @MIKTAR, BIRIMID, BIRIMCARPAN, @NEDENID FROM DEPOFISDETAY WHERE ID = @DEPOFISDETAYID", satir, transaction);
            // The request's own DEPOFISID marks the slip as picked, in the same transaction as the
            // lines.
            await _db.ExecuteAsync("UPDATE DEPOFIS SET ISMALTOPLAMA = 1 WHERE ID = @DEPOFISID", malToplamaRequest, transaction);
            transaction.Commit();
        }

        public async Task MikroUpdate(MikroUpdateRequest request)
        {
            await _db.ExecuteAsync("UPDATE DEPOFIS SET MIKROBELGENO = @MIKROBELGENO, ISMIKROAKTARIM = 1 WHERE ID = @ID", request);
        }

        /// <summary>
        /// Adds the line as the slip's next KALEMNO.
        /// </summary>
        public async Task DepoFisDetayInsert(DepoFisDetay param)
        {
            await _db.ExecuteAsync(@"
                INSERT INTO DEPOFISDETAY (DEPOFISID, KALEMNO, STOKID, MIKTAR, BIRIMID, BIRIMCARPAN, BIRIMFIYATI)
                SELECT @DEPOFISID, COALESCE(MAX(KALEMNO), 0) + 1, @STOKID, @MIKTAR, @BIRIMID, @BIRIMCARPAN, @BIRIMFIYATI FROM DEPOFISDETAY WHERE DEPOFISID = @DEPOFISID", param);
        }

        public Task<UrunSevkMukerrerResponse> UrunSevkiyatMukerrerKontrol(UrunSevkMukerrerRequest param)
        {
            // MIKTAR is the shipped base-unit total of the stock on the slip. ISMUKERRER is 1 as
            // soon as one such SEVKIYAT row exists.
            return _db.QuerySingleAsync<UrunSevkMukerrerResponse>(@"
                SELECT CASE WHEN COUNT(*) > 0 THEN 1 ELSE 0 END AS ISMUKERRER, COALESCE(SUM(MIKTAR * BIRIMCARPAN), 0) AS MIKTAR
                FROM SEVKIYAT WHERE DEPOFISID = @DEPOFISID AND STOKID = @STOKID", param);
        }
    }
}
