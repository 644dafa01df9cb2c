/*
 * Serves stock data to clients over Dapper with PostgreSQL SQL (unnest, ANY, FILTER, LATERAL,
 * ILIKE), and writes stock cards, prices, unit barcodes, shelf places and label jobs. Paged sync
 * lists return rows changed after a client's LastDate and append the shared Sayfa suffix.
 * GetStokList then loads barcodes for the returned page in a second query. Balance methods route
 * through Bakiyeler, and most writes are one SQL statement that chains an UPDATE or INSERT through
 * a CTE. The connection and the current user come from ServisTemel, while the configuration is
 * used only to reach the serial scale in GramajOku.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Extensions.Configuration;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class StokServis : ServisTemel
    {
        /// <summary>
        /// Appended after a WHERE clause, so the caller's SQL must not carry its own ORDER BY and
        /// must bind PageNumber. Pages count from 1: page 1 gives OFFSET 0 and page 3 gives OFFSET
        /// 2000. Ordering by ID keeps page boundaries stable between calls.
        /// </summary>
        private const string Sayfa = " ORDER BY ID OFFSET (@PageNumber - 1) * 1000 LIMIT 1000";
        /// <summary>
        /// Ends with a space and no WHERE so callers can append either a WHERE clause or further
        /// JOINs. The DEPO join exists so prices can be filtered by the warehouse's branch
        /// (SUBEID).
        /// </summary>
        private const string FiyatSql = "SELECT F.ID, F.STOKID, F.FIYATTIPID, F.FIYAT FROM STOKFIYAT F JOIN DEPO D ON D.ID = F.DEPOID ";
        /// <summary>
        /// Read only by GramajOku, for the scale's port name and baud rate.
        /// </summary>
        private readonly IConfiguration _ayarlar;

        public StokServis(IDbConnection db, IAktifKullanici aktifKullanici, IConfiguration ayarlar) : base(db, aktifKullanici)
        {
            _ayarlar = ayarlar;
        }

        /// <summary>
        /// Barkod and GrupId narrow the page further: stocks with that barcode, of that group.
        /// </summary>
        public async Task<StokResult> GetStokList(int PageNumber, int SubeID, int? FiyatTipID, DateTime LastDate, string StokIds, string Barkod, int? GrupId)
        {
            // FIYAT takes the most recently changed price of the requested type from any warehouse
            // of the branch; it is null when none exists or FiyatTipID is null. Filters switch off
            // on neutral input: an empty id array from StokIds, a null or empty Barkod, a null
            // GrupId. Only stocks changed strictly after LastDate are returned.
            var stoklar = (await _db.QueryAsync<Stok>(@"
                SELECT S.ID, S.STOKKODU, S.STOKADI, S.BIRIMID, B1.BIRIMADI AS BIRIM, S.BIRIMID2, B2.BIRIMADI AS BIRIM2, S.BIRIMCARPAN2,
                       S.BIRIMID3, B3.BIRIMADI AS BIRIM3, S.BIRIMCARPAN3, S.KDVID, K.ORAN AS KDV, S.GRUPID,
                       (SELECT F.FIYAT FROM STOKFIYAT F JOIN DEPO D ON D.ID = F.DEPOID
                        WHERE F.STOKID = S.ID AND F.FIYATTIPID = @FiyatTipID AND D.SUBEID = @SubeID ORDER BY F.CHANGEDATE DESC LIMIT 1) AS FIYAT
                FROM STOK S
                LEFT JOIN BIRIM B1 ON B1.ID = S.BIRIMID LEFT JOIN BIRIM B2 ON B2.ID = S.BIRIMID2 LEFT JOIN BIRIM B3 ON B3.ID = S.BIRIMID3
                LEFT JOIN KDV K ON K.ID = S.KDVID
                WHERE S.CHANGEDATE > @LastDate AND (cardinality(@Ids) = 0 OR S.ID = ANY(@Ids))
                  AND (COALESCE(@Barkod, '') = '' OR S.ID IN (SELECT STOKID FROM STOKBARKOD WHERE BARKOD = @Barkod))
                  AND (@GrupId IS NULL OR S.GRUPID = @GrupId)" + Sayfa,
                new { PageNumber, SubeID, FiyatTipID, LastDate, Ids = Idler(StokIds), Barkod, GrupId })).AsList();

            // One query fetches the barcodes of the whole page. ToLookup groups them by STOKID,
            // and a missing key yields an empty sequence, so a stock without barcodes gets an
            // empty list rather than null. An empty page sends an empty array, and ANY then
            // matches nothing.
            var barkodlar = (await _db.QueryAsync<StokBarkod>("SELECT ID, STOKID, BARKOD, BIRIMID FROM STOKBARKOD WHERE STOKID = ANY(@ids) ORDER BY ID",
                new { ids = stoklar.Select(s => s.ID).ToArray() })).ToLookup(b => b.STOKID);
            // Fills each stock object of the list in place before it is wrapped in the result.
            stoklar.ForEach(s => s.Barkodlar = barkodlar[s.ID].ToList());
            return new StokResult { Stoklar = stoklar };
        }

        /// <summary>
        /// Code changes logged as GUNCELLE, strictly after LastDate.
        /// </summary>
        public async Task<StokUpdatedList> GetStokUpdateList(DateTime LastDate)
        {
            return new StokUpdatedList { liste = await StokLoglari<StokUpdatedItem>("GUNCELLE", LastDate) };
        }

        /// <summary>
        /// Deletions logged as SIL; same query, different item type.
        /// </summary>
        public async Task<StokDeletedList> GetStokSilinenList(DateTime LastDate)
        {
            return new StokDeletedList { liste = await StokLoglari<StokDeletedItem>("SIL", LastDate) };
        }

        /// <summary>
        /// The ERP logs a stock's code change (GUNCELLE, ONCEKIKOD to YENIKOD) and deletion (SIL,
        /// ONCEKIKOD) under the form STOK.
        /// </summary>
        private async Task<List<T>> StokLoglari<T>(string islemTipi, DateTime LastDate)
        {
            // ONCEKIKOD is selected twice, once aliased STOKKODU, so an item type mapping either
            // name receives the old code; Dapper fills only the properties that exist. Rows come
            // in log ID order.
            return (await _db.QueryAsync<T>(@"
                SELECT L.ID, L.ONCEKIKOD, L.ONCEKIKOD AS STOKKODU, L.YENIKOD, L.ISLEMTARIHI, L.USERID FROM LOG L JOIN FORM F ON F.ID = L.FORMID
                WHERE F.FORMADI = 'STOK' AND L.ISLEMTIPI = @islemTipi AND L.ISLEMTARIHI > @LastDate ORDER BY L.ID", new { islemTipi, LastDate })).AsList();
        }

        public async Task<StokKontrolList> GetStokKontrolList(List<StokKontrolItem> stoklar)
        {
            // unnest zips the three arrays position by position into rows, which works because all
            // three come from the same list. A row is returned when no stock has both that ID and
            // that code. Example: sending (5, "A1") while stock 5 now has code "A2" returns it,
            // and a matching pair is omitted. Empty input gives an empty list.
            var eskiler = await _db.QueryAsync<StokKontrolItem>(@"
                SELECT K.ID, K.STOKKODU, K.STOKADI FROM unnest(@Idler, @Kodlar, @Adlar) AS K(ID, STOKKODU, STOKADI)
                WHERE NOT EXISTS (SELECT 1 FROM STOK S WHERE S.ID = K.ID AND S.STOKKODU = K.STOKKODU)",
                new { Idler = stoklar.Select(s => s.ID).ToArray(), Kodlar = stoklar.Select(s => s.STOKKODU).ToArray(), Adlar = stoklar.Select(s => s.STOKADI).ToArray() });
            return new StokKontrolList { liste = eskiler.AsList() };
        }

        public async Task<StokFiyatResult> GetStokFiyatList(int PageNumber, DateTime LastDate, int subeId)
        {
            // Prices of every warehouse in the branch changed after LastDate, paged by Sayfa.
            var fiyatlar = await _db.QueryAsync<StokFiyatInfo>(FiyatSql + "WHERE D.SUBEID = @subeId AND F.CHANGEDATE > @LastDate" + Sayfa, new { PageNumber, LastDate, subeId });
            return new StokFiyatResult { StokFiyatlari = fiyatlar.AsList() };
        }

        public async Task<SatinalmaFiyatResult> GetSatinalmaFiyatList(int subeId, int depoId)
        {
            // Purchase-side prices (price type ALISSATIS 'A') for one warehouse of the branch,
            // with no paging and no date filter.
            var fiyatlar = await _db.QueryAsync<StokFiyatInfo>(FiyatSql + @"JOIN FIYATTIPI T ON T.ID = F.FIYATTIPID
                WHERE D.SUBEID = @subeId AND F.DEPOID = @depoId AND T.ALISSATIS = 'A' ORDER BY F.ID", new { subeId, depoId });
            return new SatinalmaFiyatResult { SatinalmaFiyatlari = fiyatlar.AsList() };
        }

        public async Task<CariStokResult> GetCariStokList(int PageNumber, DateTime LastDate, int? SubeId)
        {
            // A null SubeId lifts the branch filter and returns links for all branches.
            var cariStoklar = await _db.QueryAsync<CariStok>(
                "SELECT ID, CARIID, STOKID, SUBEID FROM CARISTOK WHERE CHANGEDATE > @LastDate AND (@SubeId IS NULL OR SUBEID = @SubeId)" + Sayfa, new { PageNumber, LastDate, SubeId });
            return new CariStokResult { CariStoklar = cariStoklar.AsList() };
        }

        /// <summary>
        /// This and the following lookups read their whole table ordered by ID, without paging or
        /// date filter.
        /// </summary>
        public async Task<BirimResult> GetBirimList()
        {
            return new BirimResult { Birimler = (await _db.QueryAsync<Birim>("SELECT ID, BIRIMADI FROM BIRIM ORDER BY ID")).AsList() };
        }

        public async Task<DepartmanResult> GetDepartmanList()
        {
            return new DepartmanResult { Departmanlar = (await _db.QueryAsync<Departman>("SELECT ID, DEPARTMANKODU, DEPARTMANADI FROM DEPARTMAN ORDER BY ID")).AsList() };
        }

        public async Task<HolResult> GetHolList()
        {
            return new HolResult { Holler = (await _db.QueryAsync<Hol>("SELECT ID, HOLKODU, HOLADI FROM HOL ORDER BY ID")).AsList() };
        }

        public async Task<UniteResult> GetUniteList()
        {
            return new UniteResult { Uniteler = (await _db.QueryAsync<Unite>("SELECT ID, UNITEKODU, UNITEADI FROM UNITE ORDER BY ID")).AsList() };
        }

        public async Task<BarkodEtiketResult> GetBarkodEtiketList()
        {
            return new BarkodEtiketResult { barkodEtiketList = (await _db.QueryAsync<BarkodEtiketItem>("SELECT ID, ETIKETADI, DOSYAADI FROM BARKODETIKET ORDER BY ID")).AsList() };
        }

        public async Task<ReyonResult> GetReyonList(int id, string reyonKodu, string reyonAdi)
        {
            // An id of 0 and a null or empty code or name each switch their filter off. The name
            // is matched case-insensitively anywhere in REYONADI, and % or _ in reyonAdi act as
            // pattern characters.
            var reyonlar = await _db.QueryAsync<Reyon>(@"
                SELECT ID, REYONKODU, REYONADI FROM REYON
                WHERE (@id = 0 OR ID = @id) AND (COALESCE(@reyonKodu, '') = '' OR REYONKODU = @reyonKodu)
                  AND (COALESCE(@reyonAdi, '') = '' OR REYONADI ILIKE '%' || @reyonAdi || '%') ORDER BY ID", new { id, reyonKodu, reyonAdi });
            return new ReyonResult { Reyonlar = reyonlar.AsList() };
        }

        public async Task<List<StokGrupItem>> GetStokGrupList()
        {
            // The LEFT JOIN keeps groups without stocks, where COUNT(S.ID) is 0, so a group reads
            // like "Sebze (0)".
            return (await _db.QueryAsync<StokGrupItem>(@"
                SELECT G.ID, G.GRUPNO, G.GRUPADI, G.GRUPADI || ' (' || COUNT(S.ID) || ')' AS GRUPADIADET
                FROM STOKGRUP G LEFT JOIN STOK S ON S.GRUPID = G.ID GROUP BY G.ID ORDER BY G.ID")).AsList();
        }

        public Task<Bakiye> GetDepoStokBakiye(int DepoId, int StokId)
        {
            // An aggregate without GROUP BY yields exactly one row even with no movements, so
            // QuerySingleAsync succeeds and BAKIYE is 0. The ids are echoed back from the
            // parameters.
            return _db.QuerySingleAsync<Bakiye>("SELECT @StokId AS STOKID, @DepoId AS DEPOID, COALESCE(SUM(MIKTAR), 0) AS BAKIYE FROM STOKHAREKET WHERE DEPOID = @DepoId AND STOKID = @StokId",
                new { DepoId, StokId });
        }

        public async Task<StokBakiye> GetStokDepoBakiye(int depoid, int stokid)
        {
            // Bakiyeler returns one row per distinct requested id, even without movements, so
            // Single holds for a valid call.
            return (await Bakiyeler<StokBakiye>(depoid, new[] { stokid })).Single();
        }

        public async Task<List<StokBakiyeInfo>> GetStokTopluBakiye(StokBakiyeRequest request)
        {
            // StokIds is turned into an int array first; duplicate ids give a single row.
            return (await Bakiyeler<StokBakiyeInfo>(request.DepoId, Idler(request.StokIds))).AsList();
        }

        /// <summary>
        /// Each stock's balance in the warehouse, in the central warehouse and in all warehouses.
        /// </summary>
        private Task<IEnumerable<T>> Bakiyeler<T>(int depoId, int[] stokIds)
        {
            // DISTINCT unnest gives one row per requested id, and the LEFT JOINs keep ids without
            // movements, whose sums become 0. FILTER splits the same movements three ways.
            // Example: +10 in central warehouse 1 and -3 in warehouse 2, asked for warehouse 2,
            // gives DEPOBAKIYE -3, MERKEZBAKIYE 10 and GENELBAKIYE 7.
            return _db.QueryAsync<T>(@"
                SELECT I.STOKID, COALESCE(SUM(H.MIKTAR) FILTER (WHERE H.DEPOID = @depoId), 0) AS DEPOBAKIYE,
                       COALESCE(SUM(H.MIKTAR) FILTER (WHERE D.ISMERKEZ), 0) AS MERKEZBAKIYE, COALESCE(SUM(H.MIKTAR), 0) AS GENELBAKIYE
                FROM (SELECT DISTINCT unnest(@stokIds)) AS I(STOKID) LEFT JOIN STOKHAREKET H ON H.STOKID = I.STOKID LEFT JOIN DEPO D ON D.ID = H.DEPOID
                GROUP BY I.STOKID ORDER BY I.STOKID", new { depoId, stokIds });
        }

        /// <summary>
        /// The product detail. Sales are the movements of type SATIS; an entry adds, an exit
        /// subtracts. Prices are without KDV; KARYUZDE is the margin over the card's ALISFIYATI.
        /// SIPARISMIKTARI is what the warehouse's order lines still lack, in base units; AKTIF,
        /// SIPARISAKTIF and ASGARILIMIT come from STOKDEPO, or its defaults.
        /// </summary>
        public async Task<UrunIncelemeResult> UrunInceleme(int stokId, int depoId, int subeId)
        {
            // Four result sets: card, prices, per-warehouse figures, history. The supplier prefers
            // links of this branch (true sorts first under DESC), then the lowest link ID.
            // KDVDAHIL: 100 at rate 18 is 118. KARYUZDE: price 120 over ALISFIYATI 100 is 20. Per
            // warehouse, sales are negated exits. A first entry 60 days ago with 4 exits gives
            // 60/4 = 15 days per movement (integer division); a balance of 20 with 60 sold in 30
            // days gives STOKDEVIRGUNU 10. A missing first entry or a zero divisor gives 0.
            using var okuyucu = await _db.QueryMultipleAsync(@"
                SELECT S.ID AS STOKID, S.STOKKODU, S.STOKADI, B1.BIRIMADI AS BIRIM, B2.BIRIMADI AS BIRIM2, S.BIRIMCARPAN2, B3.BIRIMADI AS BIRIM3, S.BIRIMCARPAN3,
                       H.BAKIYE, S.SATISFIYATI, S.ALISFIYATI, K.ORAN AS TOPTANKDV, K.ORAN AS PERAKENDEKDV, G.GRUPADI, H.ILKGIRISTARIHI, H.SONCIKISTARIHI, S.CALISMASEKLI,
                       (SELECT C.CARIADI FROM CARISTOK CS JOIN CARI C ON C.ID = CS.CARIID WHERE CS.STOKID = S.ID
                        ORDER BY CS.SUBEID = @subeId DESC, CS.ID LIMIT 1) AS TEDARIKCIADI
                FROM STOK S
                LEFT JOIN BIRIM B1 ON B1.ID = S.BIRIMID LEFT JOIN BIRIM B2 ON B2.ID = S.BIRIMID2 LEFT JOIN BIRIM B3 ON B3.ID = S.BIRIMID3
                LEFT JOIN KDV K ON K.ID = S.KDVID LEFT JOIN STOKGRUP G ON G.ID = S.GRUPID
                CROSS JOIN LATERAL (SELECT COALESCE(SUM(MIKTAR), 0) AS BAKIYE, MIN(BELGETARIHI) FILTER (WHERE MIKTAR > 0) AS ILKGIRISTARIHI,
                    MAX(BELGETARIHI) FILTER (WHERE MIKTAR < 0) AS SONCIKISTARIHI FROM STOKHAREKET WHERE STOKID = S.ID AND DEPOID = @depoId) H
                WHERE S.ID = @stokId;

                SELECT T.FIYATTIPI, T.ID AS TIP, F.FIYAT AS KDVHARIC, F.FIYAT * (1 + COALESCE(K.ORAN, 0) / 100.0) AS KDVDAHIL,
                       CASE WHEN S.ALISFIYATI > 0 THEN (F.FIYAT - S.ALISFIYATI) * 100 / S.ALISFIYATI ELSE 0 END AS KARYUZDE
                FROM STOKFIYAT F JOIN FIYATTIPI T ON T.ID = F.FIYATTIPID JOIN STOK S ON S.ID = F.STOKID LEFT JOIN KDV K ON K.ID = S.KDVID
                WHERE F.STOKID = @stokId AND F.DEPOID = @depoId ORDER BY T.ID;

                SELECT D.DEPOADI, H.BAKIYE, H.ILKGIRISTARIHI, H.SONCIKISTARIHI, H.SATISMIKTARI, H.SON30GUNLUKSATIS,
                       (SELECT COALESCE(SUM(X.MIKTAR), 0) FROM STOKHAREKET X JOIN DEPO Y ON Y.ID = X.DEPOID WHERE Y.ISMERKEZ AND X.STOKID = @stokId) AS MERKEZBAKIYE,
                       COALESCE((SELECT F.FIYAT FROM STOKFIYAT F JOIN FIYATTIPI T ON T.ID = F.FIYATTIPID
                                 WHERE T.ALISSATIS = 'S' AND F.STOKID = @stokId AND F.DEPOID = D.ID ORDER BY T.ID LIMIT 1), S.SATISFIYATI) AS FIYAT,
                       COALESCE(CURRENT_DATE - H.ILKGIRISTARIHI::date, 0) AS RAFGUNU,
                       COALESCE((CURRENT_DATE - H.ILKGIRISTARIHI::date) / NULLIF(H.CIKISSAYISI, 0), 0)::int AS KACGUNDEBIRHAREKETEDIYOR,
                       COALESCE(CURRENT_DATE - COALESCE(H.SONCIKISTARIHI, H.ILKGIRISTARIHI)::date, 0) AS KACGUNDURRAFTABEKLIYOR,
                       COALESCE(round(H.BAKIYE * 30 / NULLIF(H.SON30GUNLUKSATIS, 0)), 0)::int AS STOKDEVIRGUNU,
                       (SELECT COALESCE(SUM((X.MIKTAR - X.KARSILANANMIKTAR) * X.BIRIMCARPAN), 0) FROM SIPARISDETAY X JOIN SIPARIS Y ON Y.ID = X.SIPARISID
                        WHERE Y.DEPOID = D.ID AND X.STOKID = @stokId AND X.MIKTAR > X.KARSILANANMIKTAR) AS SIPARISMIKTARI,
                       COALESCE(A.AKTIF, true) AS AKTIF, COALESCE(A.SIPARISAKTIF, true) AS SIPARISAKTIF, COALESCE(A.ASGARILIMIT, 0) AS ASGARILIMIT
                FROM DEPO D JOIN STOK S ON S.ID = @stokId LEFT JOIN STOKDEPO A ON A.STOKID = S.ID AND A.DEPOID = D.ID
                CROSS JOIN LATERAL (SELECT COALESCE(SUM(MIKTAR), 0) AS BAKIYE, MIN(BELGETARIHI) FILTER (WHERE MIKTAR > 0) AS ILKGIRISTARIHI,
                    MAX(BELGETARIHI) FILTER (WHERE MIKTAR < 0) AS SONCIKISTARIHI, COUNT(*) FILTER (WHERE MIKTAR < 0) AS CIKISSAYISI,
                    COALESCE(-SUM(MIKTAR) FILTER (WHERE HAREKETTIPI = 'SATIS'), 0) AS SATISMIKTARI,
                    COALESCE(-SUM(MIKTAR) FILTER (WHERE HAREKETTIPI = 'SATIS' AND BELGETARIHI >= CURRENT_DATE - 30), 0) AS SON30GUNLUKSATIS
                    FROM STOKHAREKET WHERE STOKID = S.ID AND DEPOID = D.ID) H
                WHERE D.SUBEID = @subeId ORDER BY D.ID;

                SELECT H.ID, H.BELGETARIHI, H.HAREKETTIPI, D.DEPOADI, H.MIKTAR, H.TUTAR FROM STOKHAREKET H JOIN DEPO D ON D.ID = H.DEPOID
                WHERE H.STOKID = @stokId AND H.DEPOID = @depoId ORDER BY H.BELGETARIHI DESC, H.ID DESC", new { stokId, depoId, subeId });

            // The reads must follow the order of the SELECTs. An unknown stockId gives a null
            // StokBilgisi and empty lists, because every later set joins on the same stock.
            return new UrunIncelemeResult
            {
                StokBilgisi = await okuyucu.ReadSingleOrDefaultAsync<StokBilgisi>(),
                FiyatBilgileri = (await okuyucu.ReadAsync<FiyatBilgisi>()).AsList(),
                BakiyeBilgileri = (await okuyucu.ReadAsync<BakiyeBilgisi>()).AsList(),
                HareketBilgileri = (await okuyucu.ReadAsync<HareketBilgisi>()).AsList(),
            };
        }

        /// <summary>
        /// A new stock card whose code is its barcode.
        /// </summary>
        public Task StokKaydet(string barkod, string stokAdi, int kdvId, int departman, int birimId, double aFiyat, double sFiyat, int? reyonId)
        {
            // The CTE inserts the card and hands its new ID to the barcode insert, so both rows
            // come from one statement. The barcode becomes both the stock code and its first
            // barcode, in the base unit.
            return _db.ExecuteAsync(@"
                WITH S AS (INSERT INTO STOK (STOKKODU, STOKADI, KDVID, DEPARTMANID, BIRIMID, ALISFIYATI, SATISFIYATI, REYONID)
                           VALUES (@barkod, @stokAdi, @kdvId, @departman, @birimId, @aFiyat, @sFiyat, @reyonId) RETURNING ID)
                INSERT INTO STOKBARKOD (STOKID, BARKOD, BIRIMID) SELECT ID, @barkod, @birimId FROM S",
                new { barkod, stokAdi, kdvId, departman, birimId, aFiyat, sFiyat, reyonId });
        }

        public Task HolUniteAtama(int subeId, int stokId, int holId, int uniteId)
        {
            // Updates the stock's row for the branch if one exists; the INSERT runs only when the
            // UPDATE returned no row.
            return _db.ExecuteAsync(@"
                WITH U AS (UPDATE STOKHOLUNITE SET HOLID = @holId, UNITEID = @uniteId WHERE STOKID = @stokId AND SUBEID = @subeId RETURNING ID)
                INSERT INTO STOKHOLUNITE (STOKID, SUBEID, HOLID, UNITEID) SELECT @stokId, @subeId, @holId, @uniteId WHERE NOT EXISTS (SELECT 1 FROM U)",
                new { subeId, stokId, holId, uniteId });
        }

        public Task GramajMenseiAtama(int stokId, string stokAdi, double gramaj, int gramajTipi, string mensei)
        {
            // Bumping CHANGEDATE makes the card reappear in GetStokList for clients whose LastDate
            // is earlier.
            return _db.ExecuteAsync("UPDATE STOK SET STOKADI = @stokAdi, GRAMAJ = @gramaj, GRAMAJTIPI = @gramajTipi, MENSEI = @mensei, CHANGEDATE = now() WHERE ID = @stokId",
                new { stokId, stokAdi, gramaj, gramajTipi, mensei });
        }

        /// <summary>
        /// Sets the stock's second or third unit (birimIndex 2 or 3) with its multiplier and adds
        /// the barcode of that unit.
        /// </summary>
        public Task KoliBarkoduAtama(int stokId, int birimIndex, double birimCarpan, int birimId, string barkod)
        {
            // Checked before any SQL runs. In the UPDATE, each CASE keeps the other slot's values,
            // so index 3 changes only BIRIMID3 and BIRIMCARPAN3. An unknown stokId updates
            // nothing, and then no barcode is inserted either.
            if (birimIndex != 2 && birimIndex != 3)
                throw new Exception("Birim sırası 2 ya da 3 olmalıdır.");
            return _db.ExecuteAsync(@"
                WITH S AS (UPDATE STOK SET CHANGEDATE = now(),
                    BIRIMID2 = CASE WHEN @birimIndex = 2 THEN @birimId ELSE BIRIMID2 END, BIRIMCARPAN2 = CASE WHEN @birimIndex = 2 THEN @birimCarpan ELSE BIRIMCARPAN2 END,
                    BIRIMID3 = CASE WHEN @birimIndex = 3 THEN @birimId ELSE BIRIMID3 END, BIRIMCARPAN3 = CASE WHEN @birimIndex = 3 THEN @birimCarpan ELSE BIRIMCARPAN3 END
                    WHERE ID = @stokId RETURNING ID)
                INSERT INTO STOKBARKOD (STOKID, BARKOD, BIRIMID) SELECT ID, @barkod, @birimId FROM S",
                new { stokId, birimIndex, birimCarpan, birimId, barkod });
        }

        public Task StokFiyatUpdate(int depoId, int stokId, double fiyat, int fiyatTipId)
        {
            // Same update-or-insert pattern, keyed by stock, price type and warehouse. The UPDATE
            // path also refreshes CHANGEDATE, which GetStokFiyatList filters on.
            return _db.ExecuteAsync(@"
                WITH U AS (UPDATE STOKFIYAT SET FIYAT = @fiyat, CHANGEDATE = now() WHERE STOKID = @stokId AND FIYATTIPID = @fiyatTipId AND DEPOID = @depoId RETURNING ID)
                INSERT INTO STOKFIYAT (STOKID, FIYATTIPID, DEPOID, FIYAT) SELECT @stokId, @fiyatTipId, @depoId, @fiyat WHERE NOT EXISTS (SELECT 1 FROM U)",
                new { depoId, stokId, fiyat, fiyatTipId });
        }

        /// <summary>
        /// Queues the labels, for the branch subeId when isSube.
        /// </summary>
        public Task BarkodBas(bool isSube, int subeId, BarkodBasimRequest request)
        {
            // One queue row per request item, built by zipping ids and counts with unnest. SUBEID
            // stays null unless isSube, and the creator is the current user's id.
            return _db.ExecuteAsync(@"
                INSERT INTO BARKODBASIM (ETIKETID, STOKID, ADET, SUBEID, CREATEUSERID)
                SELECT @ETIKETID, STOKID, ADET, @SUBEID, @USERID FROM unnest(@Stoklar, @Adetler) AS X(STOKID, ADET)",
                new { request.ETIKETID, Stoklar = request.Stoklar.Select(s => s.STOKID).ToArray(), Adetler = request.Stoklar.Select(s => s.ADET).ToArray(),
                      SUBEID = isSube ? subeId : (int?)null, USERID = KullaniciId });
        }

        /// <summary>
        /// Reads one line that the scale sends on the serial port named by Terazi:Port; the first
        /// line read may be cut, so the next one is the weight.
        /// </summary>
        public Task<string> GramajOku()
        {
            // Baud rate defaults to 9600. ReadTimeout makes each ReadLine throw TimeoutException
            // after 2000 ms without a full line. The using closes the port on every exit,
            // including the rethrows below.
            using var port = new SerialPort(_ayarlar["Terazi:Port"], _ayarlar.GetValue("Terazi:BaudRate", 9600)) { ReadTimeout = 2000 };
            try
            {
                port.Open();
            }
            catch (Exception)
            {
                // Any failure to open becomes one message naming the port; the original exception
                // is not kept.
                throw new Exception($"Terazi portu açılamadı: {port.PortName}");
            }
            try
            {
                // Dropping buffered bytes leaves only data sent after this point, so the reading
                // is current.
                port.DiscardInBuffer();
                port.ReadLine();
                // Runs synchronously inside a completed task, so the caller may block for up to
                // two timeouts.
                return Task.FromResult(port.ReadLine().Trim());
            }
            catch (TimeoutException)
            {
                // Raised when either read times out.
                throw new Exception("Teraziden ağırlık okunamadı.");
            }
        }
    }
}
