/*
 * Tests the api/Genel endpoints, the licence endpoints and one stored procedure against the web
 * app hosted by GenelFabrikasi. The fixture first takes a free loopback port and starts a Python
 * licence server script on it. It waits for the script's first output line, then points both
 * licence service addresses at that server and the printer folder setting at a fresh temp
 * directory. xUnit builds one fixture for the whole class, so every test here shares that process
 * and that folder. The TestTemel helpers log in, insert rows and call the API for each test, and
 * disposing the fixture kills the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Dapper;
using Microsoft.AspNetCore.Hosting;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace RalnoNex.Tests
{
    // The program with the licence stand-in on a free port and the printer folder in a temp folder.
    public class GenelFabrikasi : ApiFabrikasi
    {
        /// <summary>
        /// Made once per fixture instance by Directory.CreateTempSubdirectory, so the print test
        /// only sees files written by this class.
        /// </summary>
        public readonly string YaziciKlasoru = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// Kept so Dispose can kill the process.
        /// </summary>
        private readonly Process _lisans;
        /// <summary>
        /// Licence service URL on the chosen port; ConfigureWebHost uses it for both licence
        /// address settings.
        /// </summary>
        private readonly string _adres;

        public GenelFabrikasi()
        {
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            var port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            // The script path and the port go in as the two arguments; standard output is
            // redirected so the next line can read it.
            _lisans = Process.Start(new ProcessStartInfo("python3", $"{StandIn()} {port}") { RedirectStandardOutput = true });
            // ReadLine blocks until the process writes its first line or closes its output, so the
            // constructor cannot return, and the host cannot be configured, before that.
            _lisans.StandardOutput.ReadLine();
            _adres = $"http://127.0.0.1:{port}/WebLisansService.asmx";
        }

        /// <summary>
        /// CallerFilePath fills dosya with the path of this source file, so the script is found two
        /// directories above tests/RalnoNex.Tests whatever the working directory is.
        /// </summary>
        private static string StandIn([CallerFilePath] string dosya = "") => Path.Combine(Path.GetDirectoryName(dosya), "../../stubs/lisans/lisans_sunucu.py");

        /// <summary>
        /// The base configuration runs first, then the three UseSetting calls set the licence and
        /// printer folder keys to this fixture's values.
        /// </summary>
        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            base.ConfigureWebHost(builder);
            builder.UseSetting("Ayarlar:LisansServisAdresi", _adres);
            builder.UseSetting("Ayarlar:CepLisansServisAdresi", _adres);
            builder.UseSetting("Ayarlar:YaziciKlasoru", YaziciKlasoru);
        }

        /// <summary>
        /// Kills the Python process before the base host is disposed, so it does not outlive the
        /// test class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _lisans.Kill();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Through IClassFixture, xUnit creates one GenelFabrikasi for all tests in this class and
    /// passes it to each test's constructor; TestTemel gets the same instance.
    /// </summary>
    public class GenelTests : TestTemel, IClassFixture<GenelFabrikasi>
    {
        /// <summary>
        /// Kept only so the print test can reach YaziciKlasoru.
        /// </summary>
        private readonly GenelFabrikasi _fabrika;

        public GenelTests(GenelFabrikasi fabrika) : base(fabrika)
        {
            _fabrika = fabrika;
        }

        /// <summary>
        /// Reads "sonuc" from a GET response, steps into its liste property when one is given, and
        /// returns each element's id in response order. For example,
        /// {"sonuc":{"depo":[{"id":2},{"id":3}]}} with liste "depo" gives [2, 3]. Assert.Equal
        /// compares arrays element by element, so callers also check the order.
        /// </summary>
        private async Task<int[]> Idler(string url, string liste = null)
        {
            var sonuc = (await Getir(url))["sonuc"];
            return (liste == null ? sonuc : sonuc[liste]).AsArray().Select(s => (int)s["id"]).ToArray();
        }

        [Fact]
        public async Task DepoListesiKullanicininDepolariniAdmineHepsiniVerir()
        {
            // GirisYap with no argument logs in a user who sees every depot, so its id serves as
            // the admin case.
            var admin = await GirisYap();
            var kullanici = Ekle("USERS", new { USERCODE = "satis", ADMIN = 0 });
            var d1 = Ekle("DEPO", new { DEPOADI = "Merkez" });
            var d2 = Ekle("DEPO", new { DEPOADI = "Sube" });
            var d3 = Ekle("DEPO", new { DEPOADI = "Kuzey" });
            // The user is linked to d2 with ISRAPOR = 1 and to d3 with ISRAPOR = 0; d1 has no
            // link.
            Ekle("USERDEPO", new { USERID = kullanici, DEPOID = d2, ISRAPOR = 1 });
            Ekle("USERDEPO", new { USERID = kullanici, DEPOID = d3, ISRAPOR = 0 });

            // The admin gets all three depots in id order even with isRapor=true. The plain user
            // gets d2 and d3 without isRapor, but with isRapor=true only d2, its ISRAPOR = 1 link.
            Assert.Equal(new[] { d1, d2, d3 }, await Idler($"api/Genel/GetDepoList?userID={admin}&isRapor=true", "depo"));
            Assert.Equal(new[] { d2, d3 }, await Idler($"api/Genel/GetDepoList?userID={kullanici}", "depo"));
            Assert.Equal(new[] { d2 }, await Idler($"api/Genel/GetDepoList?userID={kullanici}&isRapor=true", "depo"));
        }

        [Fact]
        public async Task FiyatTipleriMaliyetVeToplamaNedenleri()
        {
            await GirisYap();
            // Toptan is the only sales type (S) with GECERLIFIYAT = 0, which is exactly what the
            // filtered call below expects back.
            Ekle("FIYATTIPI", new { FIYATTIPI = "Perakende", ALISSATIS = "S", GECERLIFIYAT = 1 });
            var toptan = Ekle("FIYATTIPI", new { FIYATTIPI = "Toptan", ALISSATIS = "S", GECERLIFIYAT = 0 });
            Ekle("FIYATTIPI", new { FIYATTIPI = "Alis", ALISSATIS = "A", GECERLIFIYAT = 0 });
            var kdv = Ekle("KDV", new { ORAN = 20 });
            var hareketli = Ekle("STOK", new { STOKKODU = "S1", KDVID = kdv, ALISFIYATI = 50.0 });
            var hareketsiz = Ekle("STOK", new { STOKKODU = "S2", KDVID = kdv, ALISFIYATI = 80.0 });
            // Movements of the first stock: 10 in for 400, 30 in for 1800, and 5 out for -900.
            foreach (var (miktar, tutar) in new[] { (10.0, 400.0), (30.0, 1800.0), (-5.0, -900.0) })
                Ekle("STOKHAREKET", new { DEPOID = 1, STOKID = hareketli, BELGETARIHI = DateTime.Today, MIKTAR = miktar, TUTAR = tutar });
            Ekle("MALTOPLAMANEDENI", new { TIP = 1, KOD = "E01", ACIKLAMA = "Rafta yok" });

            Assert.Equal(new[] { toptan }, await Idler("api/Genel/GetFiyatTipList?alisSatis=S&gecerliFiyat=0", "fiyattipi"));
            Assert.Equal(3, (await Idler("api/Genel/GetFiyatTipList", "fiyattipi")).Length);
            // The expected 55 equals (400 + 1800) / (10 + 30), the unit cost over the two positive
            // movements. Counting the outgoing row would give 1300 / 35 instead, and the stock's
            // ALISFIYATI of 50 is not the answer. The kdv field is the rate 20 from the KDV row.
            var maliyet = (await Getir($"api/Genel/GetMaliyetFiyati?stokId={hareketli}&isKdvDahil=0"))["sonuc"];
            Assert.Equal(55, (double)maliyet["maliyetfiyati"]);
            Assert.Equal(20, (double)maliyet["kdv"]);
            // With isKdvDahil=1 the KDV rate is applied to the same cost: 55 × 1.20 = 66.
            Assert.Equal(66, (double)(await Getir($"api/Genel/GetMaliyetFiyati?stokId={hareketli}&isKdvDahil=1"))["sonuc"]["maliyetfiyati"]);
            // A stock with no STOKHAREKET rows comes back at its ALISFIYATI of 80.
            Assert.Equal(80, (double)(await Getir($"api/Genel/GetMaliyetFiyati?stokId={hareketsiz}&isKdvDahil=0"))["sonuc"]["maliyetfiyati"]);
            Assert.Equal("E01", (string)(await Getir("api/Genel/GetMalToplamaNedenleri"))["sonuc"][0]["kod"]);
        }

        [Fact]
        public async Task YetkilerAdmineHepsiSatiriOlmayanaHicbiri()
        {
            // Logs in with ADMIN = 0, so permissions come from YETKI rows; the returned id owns
            // the one YETKI row below.
            var kullanici = await GirisYap(admin: 0);
            var siparis = Ekle("FORM", new { FORMADI = "Siparis" });
            Ekle("FORM", new { FORMADI = "Fatura" });
            // Only browse and insert are granted, and only for Siparis; Fatura gets no YETKI row.
            Ekle("YETKI", new { USERID = kullanici, FORMID = siparis, ISBROWSE = true, ISINSERT = true });

            var yetki = (await Getir("api/Genel/YetkiKontrol?formAdi=Siparis"))["sonuc"];
            // The explicit bool casts throw on a missing node, so flags that are not granted, such
            // as isdelete, must come back as false.
            Assert.Equal((siparis, true, true, false), ((int)yetki["formid"], (bool)yetki["isbrowse"], (bool)yetki["isinsert"], (bool)yetki["isdelete"]));
            // A form with no YETKI row for this user yields isbrowse false.
            Assert.False((bool)(await Getir("api/Genel/YetkiKontrol?formAdi=Fatura"))["sonuc"]["isbrowse"]);
            var hepsi = (await Getir("api/Genel/AllYetki"))["sonuc"].AsArray();
            // AllYetki returns one entry per FORM row in id order, and the Fatura entry shows
            // false even though it has no YETKI row.
            Assert.Equal(new[] { true, false }, hepsi.Select(y => (bool)y["isbrowse"]));

            // Makes every user an admin. The same client and login are reused, so the next check
            // must see ADMIN as it is at request time.
            Db.Execute("UPDATE USERS SET ADMIN = 1");
            // As admin, isprint is true for Fatura even though no YETKI row grants it.
            Assert.True((bool)(await Getir("api/Genel/YetkiKontrol?formAdi=Fatura"))["sonuc"]["isprint"]);
        }

        [Fact]
        public async Task NavigasyonHerYondeKosulla()
        {
            await GirisYap();
            // Five SIPARIS rows with DEPOID 1, 2, 1, 2, 1, so the DEPOID = 1 subset is idler[0],
            // idler[2] and idler[4].
            var idler = new[] { 1, 2, 1, 2, 1 }.Select(d => Ekle("SIPARIS", new { DEPOID = d })).ToArray();

            // Each pair is a direction and the index in idler of the row expected when starting
            // from idler[2].
            foreach (var (yon, beklenen) in new[] { ("First", 0), ("Previous", 0), ("Next", 4), ("Last", 4) })
            {
                // whereCondition is the URL-encoded text "DEPOID = 1", and recordcount is the size
                // of the filtered set, 3. idler[1] and idler[3] are filtered out, so First and
                // Previous both land on idler[0], and Next and Last both land on idler[4].
                var cevap = (await Getir($"api/Genel/Navigation?navigationType={yon}&tableName=SIPARIS&whereCondition=DEPOID%20%3D%201&currentId={idler[2]}"))["sonuc"];
                Assert.Equal((idler[beklenen], 3), ((int)cevap["id"], (int)cevap["recordcount"]));
            }
            // Without a condition all five rows count, and Next from the last row stays on that
            // row.
            var sonda = (await Getir($"api/Genel/Navigation?navigationType=Next&tableName=SIPARIS&currentId={idler[4]}"))["sonuc"];
            Assert.Equal((idler[4], 5), ((int)sonda["id"], (int)sonda["recordcount"]));
        }

        [Fact]
        public async Task LogKayitlariFormunTarihtenSonrakileri()
        {
            var kullanici = await GirisYap();
            var form = Ekle("FORM", new { FORMADI = "Siparis" });
            var diger = Ekle("FORM", new { FORMADI = "Fatura" });
            // Two rows for the same form on either side of the 2024-05-01 cut-off, plus a later
            // row for the other form.
            Ekle("LOG", new { FORMID = form, ISLEMTIPI = "SIL", ONCEKIKOD = "SIP-1", USERID = kullanici, ISLEMTARIHI = new DateTime(2024, 5, 2) });
            Ekle("LOG", new { FORMID = form, ISLEMTIPI = "SIL", ONCEKIKOD = "SIP-0", USERID = kullanici, ISLEMTARIHI = new DateTime(2024, 4, 1) });
            Ekle("LOG", new { FORMID = diger, ISLEMTIPI = "SIL", ONCEKIKOD = "FAT-1", USERID = kullanici, ISLEMTARIHI = new DateTime(2024, 5, 3) });

            // Single() needs exactly one result: SIP-0 is before ilkTarih and FAT-1 belongs to
            // another form, which leaves SIP-1.
            var log = (await Getir($"api/Genel/LogKayitlari?formId={form}&ilkTarih=2024-05-01"))["sonuc"].AsArray().Single();
            // The log row comes back with the form's name and the logged-in user's code, expected
            // to be "test".
            Assert.Equal(("SIP-1", "Siparis", "test"), ((string)log["oncekikod"], (string)log["form"], (string)log["usercode"]));
        }

        [Fact]
        public async Task AyarlarKullanicininDegeriVarsayilaninOnunde()
        {
            var kullanici = await GirisYap();
            // The second user, which the UserList search must find by code and password.
            var diger = Ekle("USERS", new { USERCODE = "satis", PASSWORD = "9" });
            // Defaults: Barkod is 1 and Fiyat Goster is 0.
            var barkod = Ekle("SETTINGS", new { NAME = "Barkod", PARAMETRE = "BARKOD", VALUE = "1" });
            var fiyat = Ekle("SETTINGS", new { NAME = "Fiyat Goster", PARAMETRE = "FIYAT", VALUE = "0" });
            // The logged-in user overrides Fiyat Goster to 1, while the other user's Barkod
            // override to 0 must not reach the logged-in user.
            var kendi = Ekle("USERSETTINGS", new { USERID = kullanici, SETTINGSID = fiyat, VALUE = "1" });
            Ekle("USERSETTINGS", new { USERID = diger, SETTINGSID = barkod, VALUE = "0" });

            // recordcount=1 returns only Barkod, the first setting by id.
            Assert.Equal(new[] { barkod }, await Idler("api/Genel/SettingsList?recordcount=1"));
            // The name filter "fiyat" matches "Fiyat Goster" regardless of case.
            Assert.Equal(new[] { fiyat }, await Idler("api/Genel/SettingsList?recordcount=0&name=fiyat"));
            // Only the logged-in user's own USERSETTINGS row comes back.
            Assert.Equal(new[] { kendi }, await Idler($"api/Genel/UserSettingsList?recordcount=0&userid={kullanici}"));
            // UserList reads form-encoded fields. Code satis with password 9 matches only that
            // user, and a request with no body lists both users.
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["usercode"] = "satis", ["password"] = "9" });
            var kullanicilar = (await Gonder(HttpMethod.Post, "api/Genel/UserList", form))["sonuc"].AsArray();
            Assert.Equal(new[] { diger }, kullanicilar.Select(s => (int)s["id"]));
            Assert.Equal(2, (await Gonder(HttpMethod.Post, "api/Genel/UserList"))["sonuc"].AsArray().Count);
            // Barkod keeps its default "1" because only the other user overrides it, and Fiyat
            // Goster shows the user's own "1" instead of the default "0".
            var ayarlar = (await Getir($"api/Genel/UserElTerminaliSettings?userId={kullanici}"))["sonuc"].AsArray();
            Assert.Equal(new[] { "1", "1" }, ayarlar.Select(a => (string)a["value"]));
        }

        [Fact]
        public async Task YazdirmaKlasoreVeBelgePdfi()
        {
            await GirisYap();
            // One order, SIP-7, with a single line of 3 units at 10.
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Un" });
            var siparis = Ekle("SIPARIS", new { BELGEKODU = "SIP-7", TOPLAMTUTAR = 30.0 });
            Ekle("SIPARISDETAY", new { SIPARISID = siparis, STOKID = stok, MIKTAR = 3.0, BIRIMFIYATI = 10.0 });
            // PRINTLIST ties the Siparis form to the design Fis and the function YAZDIR_KALEM. The
            // next line creates that function in PostgreSQL, returning MIKTAR for the given
            // order's lines.
            Ekle("PRINTLIST", new { FORMADI = "Siparis", DOSYAADI = "Fis", PROCEDURES = "YAZDIR_KALEM" });
            Db.Execute("CREATE OR REPLACE FUNCTION YAZDIR_KALEM(B int) RETURNS TABLE (MIKTAR float8) LANGUAGE sql AS 'SELECT MIKTAR FROM SIPARISDETAY WHERE SIPARISID = B'");

            // JsonNode string values interpolate as their plain text, so the Print call uses the
            // procedure and file name from this first design.
            var tasarim = (await Getir("api/Genel/GetPrintList?formAdi=Siparis"))["sonuc"]["printList"][0];
            // The PDF lands in the printer folder named from the depot, document id and design;
            // the wildcard covers the rest of the name. Assert.Single needs exactly one match in
            // the folder the class shares.
            Assert.True((bool)(await Gonder(HttpMethod.Post, $"api/Genel/Print?depoId=4&belgeId={siparis}&procedures={tasarim["procedures"]}&dosyaAdi={tasarim["dosyaadi"]}"))["basarili"]);
            Assert.Single(Directory.GetFiles(_fabrika.YaziciKlasoru, $"depo4_belge{siparis}_Fis_*.pdf"));
            // An unknown procedure name makes Print report basarili false.
            Assert.False((bool)(await Gonder(HttpMethod.Post, $"api/Genel/Print?depoId=4&belgeId={siparis}&procedures=YOK&dosyaAdi=Fis"))["basarili"]);

            // tip=3 returns the PDF bytes in the response, and the document title is expected to
            // be "Sipariş" followed by the order code.
            var cevap = await Istemci.GetAsync($"api/Genel/GetPrintPdf?belgeId={siparis}&tip=3");
            Assert.Equal("application/pdf", cevap.Content.Headers.ContentType.MediaType);
            // The bytes are opened from memory in read-only mode just to read the metadata.
            using var pdf = PdfReader.Open(new MemoryStream(await cevap.Content.ReadAsByteArrayAsync()), PdfDocumentOpenMode.ReadOnly);
            Assert.Equal("Sipariş SIP-7", pdf.Info.Title);
        }

        [Fact]
        public async Task LisansKontroluStandInRedduyle400Doner()
        {
            // The call is made while logged in, and the licence server's rejection must surface as
            // 400 with its message text.
            await GirisYap();

            var cevap = await Istemci.GetAsync("api/Genel/LisansKontrol?Imei=35000&CihazAdi=Zebra");

            Assert.Equal(HttpStatusCode.BadRequest, cevap.StatusCode);
            Assert.StartsWith("Lisans bulunamadı", await cevap.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task LisansKayitVeGirisStandInCevabiniDoner()
        {
            // Neither call logs in. Registration nests its fields under Body, and both answers
            // wrap the licence server's text under result.body.
            var kayit = await Gonder(HttpMethod.Post, "api/kullanici/Lisans/Kayit", new { Body = new { Sifre = "x", LisansKodu = "L1", Imei = "35000", CihazAdi = "Zebra" } });
            var giris = await Getir("api/kullanici/Lisans/Login?sifre=x&lisansKodu=L1&imei=35000");

            Assert.StartsWith("Lisans kaydı reddedildi", (string)kayit["result"]["body"]["cepLisansKayitResult"]);
            Assert.StartsWith("Giriş reddedildi", (string)giris["result"]["body"]["cepLisansLoginResult"]);
        }

        [Fact]
        public async Task ApiVersionTokensizAcilir()
        {
            // Called without GirisYap; the raw body must equal the version string exactly.
            Assert.Equal("V1.20.7", await Istemci.GetStringAsync("api/Genel/ApiVersion"));
        }

        [Fact]
        public void CihazYordamiImeiBasinaTekSatirTutar()
        {
            // Runs the procedure for the same IMEI each time; a null versiyon leaves the @VERSIYON
            // parameter out rather than passing NULL.
            void Cagir(string cihaz, string versiyon)
            {
                var p = new DynamicParameters();
                p.Add("@IMEI", "35000");
                p.Add("@CIHAZADI", cihaz);
                if (versiyon != null)
                    p.Add("@VERSIYON", versiyon);
                Db.Execute("SP_ELTERMINALI_MOBILE_USERS_INSERT_UPDATE", p, commandType: CommandType.StoredProcedure);
            }

            Cagir("Zebra", "1.0");
            Cagir("Zebra 2", null);

            // QuerySingle throws unless there is exactly one row, so the second call must update
            // the first row rather than add a new one. The name takes the new value, while the
            // version keeps 1.0 from the first call.
            Assert.Equal(("Zebra 2", "1.0"), Db.QuerySingle<(string, string)>("SELECT CIHAZADI, VERSIYON FROM ELTERMINALI_MOBILE_USERS"));
        }
    }
}
