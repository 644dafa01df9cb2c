/*
 * Serves general lookups and actions over the connection and active user that GenelServis receives
 * and passes to ServisTemel. These cover warehouse, price-type, setting, user and log lists, the
 * active user's per-form rights, record navigation, a stock's cost price and document printing.
 * Most methods run one Dapper query and copy the rows into a list or a result wrapper. Printing
 * takes two paths: Print runs named database functions and writes the PDF into a configured
 * folder, while GetPrintPdf reads a document header and its lines and returns the PDF to the
 * caller. Both lay out their text through the shared Pdf helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Dapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using RalnoNex.Entities;

namespace RalnoNex.Servis
{
    public class GenelServis : ServisTemel
    {
        /// <summary>
        /// Read only by Print, for the output folder.
        /// </summary>
        private readonly IConfiguration _config;

        public GenelServis(IDbConnection db, IAktifKullanici aktifKullanici, IConfiguration config) : base(db, aktifKullanici)
        {
            _config = config;
        }

        /// <summary>
        /// A user whose ADMIN is 1 sees every warehouse; anyone else sees only the warehouses
        /// linked to them in USERDEPO. When isRapor is true, the link must also have ISRAPOR = 1.
        /// Null and false both skip that check, because IS NOT TRUE holds for both. Example: a
        /// non-admin user linked to depots 2 (ISRAPOR 0) and 3 (ISRAPOR 1) gets only 3 with isRapor
        /// true, and gets 2 and 3 with null.
        /// </summary>
        public async Task<Depolar> GetDepoList(int userID, bool? isRapor)
        {
            var depolar = await _db.QueryAsync<Depo>(@"
                SELECT D.ID, D.SUBEID, D.DEPOKODU, D.DEPOADI, D.MASRAFMERKEZIID, D.ISMERKEZ FROM DEPO D
                WHERE (SELECT ADMIN FROM USERS WHERE ID = @userID) = 1
                   OR EXISTS (SELECT 1 FROM USERDEPO U WHERE U.USERID = @userID AND U.DEPOID = D.ID AND (@isRapor IS NOT TRUE OR U.ISRAPOR = 1))
                ORDER BY D.ID", new { userID, isRapor });

            return new Depolar { depo = depolar.ToList() };
        }

        /// <summary>
        /// A null or empty filter is ignored. gecerliFiyat is compared with GECERLIFIYAT cast to
        /// text, so it must be given in that column's PostgreSQL text form.
        /// </summary>
        public async Task<FiyatTipleri> GetFiyatTipList(string alisSatis, string gecerliFiyat)
        {
            var tipler = await _db.QueryAsync<FiyatTipi>(@"
                SELECT ID, FIYATTIPI, ALISSATIS, KDVDURUMU FROM FIYATTIPI
                WHERE (COALESCE(@alisSatis, '') = '' OR ALISSATIS = @alisSatis)
                  AND (COALESCE(@gecerliFiyat, '') = '' OR GECERLIFIYAT::text = @gecerliFiyat)
                ORDER BY ID", new { alisSatis, gecerliFiyat });

            return new FiyatTipleri { fiyattipi = tipler.ToList() };
        }

        /// <summary>
        /// The weighted average of the stock's incoming movements, else its ALISFIYATI; with VAT
        /// when isKdvDahil is 1.
        /// </summary>
        public Task<MaliyetFiyati> GetMaliyetFiyati(int stokId, int isKdvDahil)
        {
            // Only movements with MIKTAR above zero enter the average. With no such row, SUM is
            // null and COALESCE falls back to ALISFIYATI. Example: 10 units for 100 and 5 units
            // for 80 give 180 / 15 = 12; with a KDV ORAN of 20 and isKdvDahil 1, the price is 12 ×
            // 1.2 = 14.4. A stock with no KDV row gets rate 0, and an unknown stokId returns null.
            return _db.QueryFirstOrDefaultAsync<MaliyetFiyati>(@"
                SELECT COALESCE((SELECT SUM(H.TUTAR) / NULLIF(SUM(H.MIKTAR), 0) FROM STOKHAREKET H WHERE H.STOKID = S.ID AND H.MIKTAR > 0), S.ALISFIYATI)
                       * (CASE WHEN @isKdvDahil = 1 THEN 1 + COALESCE(K.ORAN, 0) / 100.0 ELSE 1 END)::float8 AS MALIYETFIYATI,
                       COALESCE(K.ORAN, 0)::float8 AS KDV
                FROM STOK S LEFT JOIN KDV K ON K.ID = S.KDVID WHERE S.ID = @stokId", new { stokId, isKdvDahil });
        }

        public async Task<List<MalToplamaNedeni>> GetMalToplamaNedenleri()
        {
            return (await _db.QueryAsync<MalToplamaNedeni>("SELECT * FROM MALTOPLAMANEDENI ORDER BY ID")).ToList();
        }

        /// <summary>
        /// The active user's rights on each form: all for an ADMIN, none where YETKI has no row.
        /// </summary>
        private Task<IEnumerable<Yetki>> Yetkiler(string formAdi)
        {
            // The LEFT JOIN gives one row per FORM row even when YETKI has nothing for the user,
            // and the admin flag is ORed into each right in SQL. A null formAdi turns the name
            // filter off, so every form is listed.
            return _db.QueryAsync<Yetki>(@"
                SELECT F.ID AS FORMID, F.FORMADI, @admin OR COALESCE(Y.ISBROWSE, false) AS ISBROWSE, @admin OR COALESCE(Y.ISDELETE, false) AS ISDELETE,
                       @admin OR COALESCE(Y.ISUPDATE, false) AS ISUPDATE, @admin OR COALESCE(Y.ISINSERT, false) AS ISINSERT, @admin OR COALESCE(Y.ISPRINT, false) AS ISPRINT
                FROM FORM F LEFT JOIN YETKI Y ON Y.FORMID = F.ID AND Y.USERID = @KullaniciId
                WHERE @formAdi IS NULL OR F.FORMADI = @formAdi ORDER BY F.ID",
                new { admin = _aktifKullanici.Kullanici.ADMIN, KullaniciId, formAdi });
        }

        public async Task<Yetki> YetkiKontrol(string formAdi)
        {
            // A null formAdi is changed to "" so that the query's IS NULL branch, which returns
            // every form, is not taken. When no form matches, the result is a new Yetki with
            // nothing but FORMADI set.
            return (await Yetkiler(formAdi ?? "")).FirstOrDefault() ?? new Yetki { FORMADI = formAdi };
        }

        public async Task<List<Yetki>> AllYetki()
        {
            // Null switches the name filter off, so this is every form with the user's rights.
            return (await Yetkiler(null)).ToList();
        }

        /// <summary>
        /// tableName must name a table; whereCondition is the caller's SQL condition. Where no row
        /// lies in that direction, the answer stays on currentId.
        /// </summary>
        public async Task<NavigationResponse> Navigation(Enums.NavigationType navigationType, string tableName, string whereCondition, int currentId)
        {
            // to_regclass resolves the name to an existing relation or gives null, which raises
            // here. The resolved text, not the raw argument, is what goes into the query below.
            var tablo = await _db.ExecuteScalarAsync<string>("SELECT to_regclass(@tableName)::text", new { tableName })
                ?? throw new Exception("Tablo bulunamadı: " + tableName);
            // First and Next take the smallest qualifying ID, and Previous takes the largest. Last
            // and any other value take the largest with no bound.
            var (toplam, yon) = navigationType switch
            {
                Enums.NavigationType.First => ("MIN", ""),
                Enums.NavigationType.Previous => ("MAX", " AND ID < @currentId"),
                Enums.NavigationType.Next => ("MIN", " AND ID > @currentId"),
                _ => ("MAX", ""),
            };
            // A blank condition becomes TRUE. Any other condition is wrapped in parentheses so
            // that an OR inside it stays inside.
            var kosul = string.IsNullOrWhiteSpace(whereCondition) ? "TRUE" : $"({whereCondition})";

            // COUNT counts every row matching kosul, while the FILTER looks only at rows on the
            // chosen side of currentId; COALESCE keeps currentId when none lies there. Example:
            // IDs 3, 7 and 9 with currentId 7 give Previous 3, Next 9, First 3 and Last 9, each
            // with RECORDCOUNT 3; Next from 9 stays on 9.
            return await _db.QuerySingleAsync<NavigationResponse>(
                $"SELECT COALESCE({toplam}(ID) FILTER (WHERE TRUE{yon}), @currentId) AS ID, COUNT(*)::int AS RECORDCOUNT FROM {tablo} WHERE {kosul}",
                new { currentId });
        }

        public async Task<List<Log>> LogKayitlari(int formId, DateTime ilkTarih)
        {
            // The LEFT JOINs keep log rows whose form or user no longer exists, with FORM or
            // USERCODE null. ID orders entries that share an ISLEMTARIHI.
            var kayitlar = await _db.QueryAsync<Log>(@"
                SELECT L.*, F.FORMADI AS FORM, U.USERCODE FROM LOG L
                LEFT JOIN FORM F ON F.ID = L.FORMID LEFT JOIN USERS U ON U.ID = L.USERID
                WHERE L.FORMID = @formId AND L.ISLEMTARIHI >= @ilkTarih ORDER BY L.ISLEMTARIHI, L.ID", new { formId, ilkTarih });

            return kayitlar.ToList();
        }

        public async Task<List<Settings>> SettingsList(int recordcount, int id, string name)
        {
            // An id of 0 and an empty name each switch their filter off. The name matches anywhere
            // in NAME, ignoring case, through ILIKE. A recordcount of 0 becomes LIMIT NULL, which
            // PostgreSQL treats as no limit.
            var ayarlar = await _db.QueryAsync<Settings>(@"
                SELECT ID, NAME, PARAMETRE, DESCRIPTION, VALUE FROM SETTINGS
                WHERE (@id = 0 OR ID = @id) AND (COALESCE(@name, '') = '' OR NAME ILIKE '%' || @name || '%')
                ORDER BY ID LIMIT NULLIF(@recordcount, 0)", new { recordcount, id, name });

            return ayarlar.ToList();
        }

        public async Task<List<Settings>> UserSettingsList(int recordcount, int id, int userid, int settingsid, string name)
        {
            // Follows the same 0, empty and limit conventions as SettingsList. ID and VALUE come
            // from the USERSETTINGS row, and NAME, PARAMETRE and DESCRIPTION come from the
            // SETTINGS row it points to.
            var ayarlar = await _db.QueryAsync<Settings>(@"
                SELECT US.ID, S.NAME, S.PARAMETRE, S.DESCRIPTION, US.VALUE FROM USERSETTINGS US JOIN SETTINGS S ON S.ID = US.SETTINGSID
                WHERE (@id = 0 OR US.ID = @id) AND (@userid = 0 OR US.USERID = @userid) AND (@settingsid = 0 OR US.SETTINGSID = @settingsid)
                  AND (COALESCE(@name, '') = '' OR S.NAME ILIKE '%' || @name || '%')
                ORDER BY US.ID LIMIT NULLIF(@recordcount, 0)", new { recordcount, id, userid, settingsid, name });

            return ayarlar.ToList();
        }

        public async Task<List<User>> UserList(string usercode, string password)
        {
            // Each filter left null or empty is dropped, so with both empty every user is
            // returned.
            var kullanicilar = await _db.QueryAsync<User>(@"
                SELECT ID, AKTIF, USERCODE, PASSWORD FROM USERS
                WHERE (COALESCE(@usercode, '') = '' OR USERCODE = @usercode) AND (COALESCE(@password, '') = '' OR PASSWORD = @password)
                ORDER BY ID", new { usercode, password });

            return kullanicilar.ToList();
        }

        public async Task<List<UserElTerminaliSettings>> UserElTerminaliSettings(int userId)
        {
            // Lists every setting, using the user's own value when a USERSETTINGS row for userId
            // has a non-null VALUE and the SETTINGS value otherwise.
            var ayarlar = await _db.QueryAsync<UserElTerminaliSettings>(@"
                SELECT S.ID, S.PARAMETRE, S.DESCRIPTION, COALESCE(US.VALUE, S.VALUE) AS VALUE
                FROM SETTINGS S LEFT JOIN USERSETTINGS US ON US.SETTINGSID = S.ID AND US.USERID = @userId ORDER BY S.ID", new { userId });

            return ayarlar.ToList();
        }

        public async Task<PrintListResult> GetPrintList(string formAdi)
        {
            var tasarimlar = await _db.QueryAsync<PrintItem>(
                "SELECT ACIKLAMA, DOSYAADI, PROCEDURES FROM PRINTLIST WHERE FORMADI = @formAdi ORDER BY ID", new { formAdi });

            return new PrintListResult { printList = tasarimlar.ToList() };
        }

        /// <summary>
        /// Lays the rows of each function named in procedures (called with the document id) into a
        /// PDF and leaves it in the printer's folder (Ayarlar:YaziciKlasoru).
        /// </summary>
        public async Task Print(int depoId, int belgeId, string procedures, string dosyaAdi)
        {
            var satirlar = new List<string>();
            // procedures is comma-separated, with entries trimmed and blanks dropped. A null or
            // empty list still writes a PDF that holds only the title and a blank line.
            foreach (var yordam in (procedures ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                // to_regproc resolves the name to an existing function and returns null otherwise,
                // which raises here. Only the resolved text is put into the query.
                var ad = await _db.ExecuteScalarAsync<string>("SELECT to_regproc(@yordam)::text", new { yordam })
                    ?? throw new Exception("Yazdırma yordamı bulunamadı: " + yordam);
                var kayitlar = await _db.QueryAsync($"SELECT * FROM {ad}(@belgeId)", new { belgeId });
                // Each returned row becomes one line, with its column values joined by two spaces
                // in column order. The lines of each function follow those of the one before it,
                // in list order.
                satirlar.AddRange(kayitlar.Select(k => string.Join("  ", ((IDictionary<string, object>)k).Values)));
            }

            var klasor = _config["Ayarlar:YaziciKlasoru"];
            Directory.CreateDirectory(klasor);
            // Characters that are invalid in file names are removed from dosyaAdi by splitting on
            // them and joining the pieces. Example: depo 2, belge 15 and "Irs/A" give
            // depo2_belge15_IrsA_ followed by a millisecond timestamp and .pdf, so prints made in
            // different milliseconds get different names.
            var dosya = $"depo{depoId}_belge{belgeId}_{string.Concat((dosyaAdi ?? "").Split(Path.GetInvalidFileNameChars()))}_{DateTime.Now:yyyyMMddHHmmssfff}.pdf";
            await File.WriteAllBytesAsync(Path.Combine(klasor, dosya), Pdf(dosyaAdi, satirlar));
        }

        /// <summary>
        /// The document (tip 1 invoice, 2 dispatch note, 3 order, 4 transfer slip) as a PDF with its
        /// header and lines.
        /// </summary>
        public async Task<IActionResult> GetPrintPdf(int belgeId, int tip)
        {
            // tip chooses the header table, the heading word and, through the table name, the line
            // table. Any other tip returns 400 before a query is run.
            var (tablo, baslik) = tip switch
            {
                1 => ("FATURA", "Fatura"),
                2 => ("IRSALIYE", "İrsaliye"),
                3 => ("SIPARIS", "Sipariş"),
                4 => ("DEPOFIS", "Depo Fişi"),
                _ => (null, null),
            };
            if (tablo == null)
                return new BadRequestObjectResult("Geçersiz belge tipi.");

            // Read through to_jsonb so that one query serves headers with and without CARIID,
            // DEPOID (DEPOFIS: CIKISDEPOID, GIRISDEPOID) and TOPLAMTUTAR.
            IDictionary<string, object> belge = await _db.QueryFirstOrDefaultAsync($@"
                SELECT H.BELGEKODU, H.BELGETARIHI, C.CARIADI, D.DEPOADI, G.DEPOADI AS GIRISDEPOADI, (J->>'toplamtutar')::float8 AS TOPLAMTUTAR
                FROM {tablo} H CROSS JOIN LATERAL to_jsonb(H) J
                LEFT JOIN CARI C ON C.ID = (J->>'cariid')::int
                LEFT JOIN DEPO D ON D.ID = COALESCE(J->>'depoid', J->>'cikisdepoid')::int
                LEFT JOIN DEPO G ON G.ID = (J->>'girisdepoid')::int
                WHERE H.ID = @belgeId", new { belgeId });
            // No header with that ID returns 404.
            if (belge == null)
                return new NotFoundObjectResult("Belge bulunamadı.");

            // The line table is the header table name plus DETAY, linked by a column named after
            // the header table plus ID; tip 2, for example, reads IRSALIYEDETAY by IRSALIYEID.
            // BIRIMFIYATI is read through to_jsonb, so a line table without that column gives
            // null.
            var kalemler = await _db.QueryAsync($@"
                SELECT S.STOKKODU, S.STOKADI, L.MIKTAR, (to_jsonb(L)->>'birimfiyati')::float8 AS BIRIMFIYATI
                FROM {tablo}DETAY L LEFT JOIN STOK S ON S.ID = L.STOKID WHERE L.{tablo}ID = @belgeId ORDER BY L.ID", new { belgeId });

            // The dictionary keys are lowercase because PostgreSQL folds the unquoted aliases, and
            // Dapper passes them on as column names. When a receiving depot was found, as the
            // GIRISDEPOID column allows, both depots are printed; otherwise one is.
            var satirlar = new List<string>
            {
                $"Tarih: {belge["belgetarihi"]:dd.MM.yyyy}",
                belge["girisdepoadi"] == null ? $"Depo: {belge["depoadi"]}" : $"Çıkış deposu: {belge["depoadi"]}   Giriş deposu: {belge["girisdepoadi"]}",
            };
            if (belge["cariadi"] != null)
                satirlar.Add($"Cari: {belge["cariadi"]}");
            satirlar.Add("");
            // The rows are dynamic, and the cast gives the lambda a string result so that AddRange
            // receives strings.
            satirlar.AddRange(kalemler.Select(k => (string)$"{k.stokkodu}  {k.stokadi}  {k.miktar} x {k.birimfiyati}"));
            if (belge["toplamtutar"] != null)
                satirlar.Add($"Toplam: {belge["toplamtutar"]}");

            // The title is the heading followed by BELGEKODU, and it also becomes the first line
            // of the page.
            return new FileContentResult(Pdf($"{baslik} {belge["belgekodu"]}", satirlar), "application/pdf");
        }

        /// <summary>
        /// Draws the title, a blank line and then each line at 10-point size, 14 points apart,
        /// starting 40 points from the top-left. A new page starts once y reaches 800, so a page
        /// holds 55 lines: y = 40 + 14k stays below 800 for k from 0 to 54. Null lines are drawn as
        /// empty.
        /// </summary>
        private static byte[] Pdf(string baslik, IEnumerable<string> satirlar)
        {
            var belge = new PdfDocument();
            belge.Info.Title = baslik ?? "";
            var font = new XFont("DejaVu Sans", 10);
            XGraphics sayfa = null;
            // Starting at 800 makes the first pass open the first page.
            double y = 800;
            foreach (var satir in satirlar.Prepend("").Prepend(baslik))
            {
                if (y >= 800)
                {
                    sayfa?.Dispose();
                    sayfa = XGraphics.FromPdfPage(belge.AddPage());
                    y = 40;
                }
                sayfa.DrawString(satir ?? "", font, XBrushes.Black, 40, y);
                y += 14;
            }
            // The prepended title and blank line mean the loop always runs, so a page exists to
            // dispose here.
            sayfa.Dispose();

            using var akis = new MemoryStream();
            belge.Save(akis);
            // Returns the bytes of the whole saved document.
            return akis.ToArray();
        }

        /// <summary>
        /// This machine's serial numbers: the MAC addresses of its network interfaces.
        /// </summary>
        public string[] GenerateSeriNos()
        {
            // Addresses that print as an empty string are dropped. Each remaining entry is the
            // address as uppercase hex digits without separators.
            return NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).Where(m => m != "").ToArray();
        }

        public List<LisansCihazBilgisi> GetLisansCihazBilgileri()
        {
            // Uses Dapper's synchronous Query and returns each row's IMEI and CIHAZADI in ID
            // order.
            return _db.Query<LisansCihazBilgisi>("SELECT IMEI, CIHAZADI FROM ELTERMINALI_MOBILE_USERS ORDER BY ID").ToList();
        }
    }
}
