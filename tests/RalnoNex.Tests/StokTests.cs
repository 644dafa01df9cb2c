/*
 * Tests the stock endpoints under api/Stok/: sync lists filtered by change date and branch, price
 * lists and price updates, definition lists, depot balances, the product review summary,
 * stock-card edits, the barcode print queue and reading the scale. Each test seeds rows through
 * Ekle and calls the API through the Al (GET) and Yolla (POST) wrappers. It then compares
 * flattened strings that Sec and Barkodlar build from the JSON replies, or rows read with
 * concat_ws. The scale test also builds a second client from the stored factory with different
 * configuration.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Dapper;
using Microsoft.AspNetCore.Hosting;
using Xunit;

namespace RalnoNex.Tests
{
    public class StokTests : TestTemel
    {
        /// <summary>
        /// Kept so the scale test can build a client with its own configuration from the same
        /// factory.
        /// </summary>
        private readonly ApiFabrikasi _fabrika;

        public StokTests(ApiFabrikasi fabrika) : base(fabrika)
        {
            _fabrika = fabrika;
        }

        private Task<JsonNode> Al(string yol) => Getir("api/Stok/" + yol);

        private Task<JsonNode> Yolla(string yol, object govde = null) => Gonder(HttpMethod.Post, "api/Stok/" + yol, govde);

        /// <summary>
        /// Flattens a JSON array into space-separated values of the chosen field, so whole lists
        /// can be compared as one string.
        /// </summary>
        private static string Sec(JsonNode liste, Func<JsonNode, object> alan) => string.Join(" ", liste.AsArray().Select(alan));

        /// <summary>
        /// Formats each barcode as barcode:unit id. A barcode saved without a unit shows unit 0.
        /// </summary>
        private static string Barkodlar(JsonNode stok) => Sec(stok["barkodlar"], b => $"{b["barkod"]}:{b["birimid"]}");

        [Fact]
        public async Task StokSenkronListeleri()
        {
            await GirisYap();
            var koli = Ekle("BIRIM", new { BIRIMADI = "KOLI" });
            var yeni = Ekle("STOK", new { STOKKODU = "S1", BIRIMID2 = koli, BIRIMCARPAN2 = 12.0, KDVID = Ekle("KDV", new { ORAN = 20 }), CHANGEDATE = new DateTime(2024, 3, 1) });
            var eski = Ekle("STOK", new { STOKKODU = "S2", CHANGEDATE = new DateTime(2023, 1, 1) });
            Ekle("STOKBARKOD", new { STOKID = yeni, BARKOD = "869" });
            Ekle("STOKBARKOD", new { STOKID = yeni, BARKOD = "869K", BIRIMID = koli });
            // The branch-2 price of type 5 is the one the list returns as fiyat 16.5.
            Ekle("STOKFIYAT", new { STOKID = yeni, FIYATTIPID = 5, DEPOID = Ekle("DEPO", new { SUBEID = 2 }), FIYAT = 16.5 });
            // This price belongs to a branch-3 depot, so the branch-2 list doesn't use it.
            Ekle("STOKFIYAT", new { STOKID = yeni, FIYATTIPID = 5, DEPOID = Ekle("DEPO", new { SUBEID = 3 }), FIYAT = 99.0, CHANGEDATE = DateTime.Now.AddDays(1) });
            var form = Ekle("FORM", new { FORMADI = "STOK" });
            Ekle("LOG", new { FORMID = form, ISLEMTIPI = "GUNCELLE", ONCEKIKOD = "S0", YENIKOD = "S1", ISLEMTARIHI = new DateTime(2024, 6, 1) });
            Ekle("LOG", new { FORMID = form, ISLEMTIPI = "SIL", ONCEKIKOD = "S9", ISLEMTARIHI = new DateTime(2024, 6, 2) });
            Ekle("CARISTOK", new { CARIID = 1, STOKID = yeni, SUBEID = 2 });
            Ekle("CARISTOK", new { CARIID = 1, STOKID = eski, SUBEID = 3 });
            // Adds 999 stocks dated 2023. Together with the two above that makes 1001, so a 2020
            // cut-off fills page 1 with 1000 and leaves only the last id for page 2.
            Db.Execute("INSERT INTO STOK (STOKKODU, CHANGEDATE) SELECT 'X' || i, '2023-01-01' FROM generate_series(1, 999) i");

            // Only S1 changed after 2024-01-01. S2 and the bulk stocks are older.
            var liste = (await Al("GetStokList?PageNumber=1&SubeID=2&FiyatTipID=5&LastDate=2024-01-01"))["sonuc"]["stoklar"];
            // StokIds restricts the list to the given stock even though every stock passes the
            // 2020 date.
            var secili = await Al($"GetStokList?PageNumber=1&SubeID=2&LastDate=2020-01-01&StokIds={eski}");
            var sayfa2 = await Al("GetStokList?PageNumber=2&SubeID=2&LastDate=2020-01-01");
            var guncellenen = await Al("GetStokUpdateList?LastDate=2024-01-01");
            var silinen = await Al("GetStokSilinenList?LastDate=2024-01-01");
            var cariStok = await Al("GetCariStokList?PageNumber=1&LastDate=2024-01-01&SubeId=2");

            // Only the stock changed after the cut-off is listed.
            Assert.Equal($"{yeni}", Sec(liste, s => s["id"]));
            // The row carries the second unit's name and factor, the VAT rate, the branch price,
            // and both barcodes with their unit ids.
            Assert.Equal($"KOLI 12 20 16.5 869:0 869K:{koli}", $"{liste[0]["biriM2"]} {liste[0]["birimcarpaN2"]} {liste[0]["kdv"]} {liste[0]["fiyat"]} " + Barkodlar(liste[0]));
            Assert.Equal($"{eski}", Sec(secili["sonuc"]["stoklar"], s => s["id"]));
            Assert.Equal("1001", Sec(sayfa2["sonuc"]["stoklar"], s => s["id"]));
            // Update entries come from LOG rows after the date, as old code>new code.
            Assert.Equal("S0>S1", Sec(guncellenen["sonuc"]["liste"], l => $"{l["oncekikod"]}>{l["yenikod"]}"));
            // Deleted stocks come from SIL log rows and report the old code.
            Assert.Equal("S9", Sec(silinen["sonuc"]["liste"], l => l["stokkodu"]));
            // The supplier-stock list keeps only branch 2's row.
            Assert.Equal($"{yeni}", Sec(cariStok["sonuc"]["cariStoklar"], c => c["stokid"]));
        }

        [Fact]
        public async Task StokKontroluEslesmeyenleriDoner()
        {
            await GirisYap();
            var stok = Ekle("STOK", new { STOKKODU = "S1" });

            // Returns the entries that don't match the database. The first matches both id and
            // code. The second has a code that differs, and the third has an id with no stock.
            var cevap = await Yolla("GetStokKontrolList", new[]
            {
                new { ID = stok, STOKKODU = "S1", STOKADI = "ayni" },
                new { ID = stok, STOKKODU = "ESKI", STOKADI = "kod" },
                new { ID = 99, STOKKODU = "S1", STOKADI = "yok" },
            });

            Assert.Equal("kod yok", Sec(cevap["sonuc"]["liste"], s => s["stokadi"]));
        }

        [Fact]
        public async Task FiyatListeleriVeFiyatGuncelleme()
        {
            await GirisYap();
            var depo = Ekle("DEPO", new { SUBEID = 2 });
            var alis = Ekle("FIYATTIPI", new { ALISSATIS = "A" });
            var satis = Ekle("FIYATTIPI", new { ALISSATIS = "S" });
            var eski = new DateTime(2023, 1, 1);
            Ekle("STOKFIYAT", new { STOKID = 1, FIYATTIPID = alis, DEPOID = depo, FIYAT = 10.0, CHANGEDATE = eski });
            Ekle("STOKFIYAT", new { STOKID = 1, FIYATTIPID = satis, DEPOID = depo, FIYAT = 15.0, CHANGEDATE = eski });
            Ekle("STOKFIYAT", new { STOKID = 1, FIYATTIPID = alis, DEPOID = Ekle("DEPO", new { SUBEID = 3 }), FIYAT = 11.0 });

            // Updates the existing sale price of stock 1 at this depot from 15 to 17.5.
            await Yolla($"StokFiyatUpdate?depoId={depo}&stokId=1&fiyat=17.5&fiyatTipId={satis}");
            // Stock 2 has no price row for this type and depot, and the expected list below shows
            // it with 3.
            await Yolla($"StokFiyatUpdate?depoId={depo}&stokId=2&fiyat=3&fiyatTipId={satis}");
            var degisen = await Al("GetStokFiyatList?PageNumber=1&LastDate=2024-01-01&subeId=2");
            var satinalma = await Al($"GetSatinalmaFiyatList?subeId=2&depoId={depo}");

            // Only prices changed after 2024-01-01 at branch 2 are listed. The old purchase price
            // of 10 is left out, and the 11 belongs to branch 3.
            Assert.Equal("1:17.5 2:3", Sec(degisen["sonuc"]["stokFiyatlari"], f => $"{f["stokid"]}:{f["fiyat"]}"));
            // The purchase list takes the price whose type is A at branch 2, so the unchanged 10
            // still shows.
            Assert.Equal("10", Sec(satinalma["sonuc"]["satinalmaFiyatlari"], f => f["fiyat"]));
        }

        [Fact]
        public async Task TanimListeleri()
        {
            await GirisYap();
            Ekle("BIRIM", new { BIRIMADI = "ADET" });
            Ekle("DEPARTMAN", new { DEPARTMANADI = "Market" });
            Ekle("HOL", new { HOLADI = "Hol" });
            Ekle("UNITE", new { UNITEADI = "Unite" });
            Ekle("BARKODETIKET", new { ETIKETADI = "Raf" });
            Ekle("REYON", new { REYONKODU = "R1", REYONADI = "Kuru Gida" });
            Ekle("REYON", new { REYONKODU = "R2", REYONADI = "Temizlik" });
            var grup = Ekle("STOKGRUP", new { GRUPADI = "Gida" });
            Ekle("STOK", new { STOKKODU = "S1", GRUPID = grup });
            Ekle("STOK", new { STOKKODU = "S2", GRUPID = grup });

            // Each definition list returns a reply object with exactly one property, which holds
            // its array, so the property name isn't needed.
            foreach (var (yol, alan, deger) in new[] { ("Birim", "birimadi", "ADET"), ("Departman", "departmanadi", "Market"), ("Hol", "holadi", "Hol"),
                ("Unite", "uniteadi", "Unite"), ("BarkodEtiket", "etiketadi", "Raf") })
                Assert.Equal(deger, Sec((await Al($"Get{yol}List"))["sonuc"].AsObject().Single().Value, x => x[alan]));
            // Group names come with the count of stocks in them; both seeded stocks are in Gida.
            Assert.Equal("Gida (2)", Sec((await Al("GetStokGrupList"))["sonuc"], g => g["grupadiadet"]));
            // The name filter is a case-insensitive partial match. The code filter has to match
            // the whole code, so R alone finds nothing.
            foreach (var (sorgu, sonuc) in new[] { ("", "1 2"), ("?reyonAdi=TEMIZ", "2"), ("?id=2&reyonKodu=R2", "2"), ("?reyonKodu=R", "") })
                Assert.Equal(sonuc, Sec((await Al("ReyonList" + sorgu))["sonuc"]["reyonlar"], r => r["id"]));
        }

        [Fact]
        public async Task BakiyelerDepoMerkezVeGenel()
        {
            await GirisYap();
            var merkez = Ekle("DEPO", new { ISMERKEZ = true });
            var depo = Ekle("DEPO", new { SUBEID = 2 });
            foreach (var (d, m) in new[] { (merkez, 200.0), (depo, 100.0), (depo, -30.0), (Ekle("DEPO", new { SUBEID = 2 }), 5.0) })
                Ekle("STOKHAREKET", new { DEPOID = d, STOKID = 1, BELGETARIHI = DateTime.Today, MIKTAR = m });

            var tek = await Al($"GetDepoStokBakiye?DepoId={depo}&StokId=1");
            var uc = (await Al($"GetStokDepoBakiye?depoid={depo}&stokid=1"))["sonuc"];
            var toplu = await Yolla("GetStokTopluBakiye", new { DepoId = depo, StokIds = "1, 1,2" });

            // The depot balance sums only its own movements: 100 − 30 = 70.
            Assert.Equal(70.0, (double)tek["sonuc"]["bakiye"]);
            // The central balance is the ISMERKEZ depot's 200. The overall balance sums every
            // depot: 200 + 100 − 30 + 5 = 275.
            Assert.Equal("70/200/275", $"{uc["depobakiye"]}/{uc["merkezbakiye"]}/{uc["genelbakiye"]}");
            // The repeated id 1 gives a single entry. Stock 2 has no movements and comes back with
            // zero balances instead of being skipped.
            Assert.Equal("1:70/200/275 2:0/0/0", Sec(toplu["sonuc"], b => $"{b["stokid"]}:{b["depobakiye"]}/{b["merkezbakiye"]}/{b["genelbakiye"]}"));
        }

        [Fact]
        public async Task UrunIncelemeHareketlerdenHesaplar()
        {
            await GirisYap();
            var merkez = Ekle("DEPO", new { ISMERKEZ = true });
            var depo = Ekle("DEPO", new { SUBEID = 2, DEPOADI = "Sube" });
            var stok = Ekle("STOK", new { STOKKODU = "S1", ALISFIYATI = 10.0, KDVID = Ekle("KDV", new { ORAN = 20 }) });
            Ekle("STOKFIYAT", new { STOKID = stok, FIYATTIPID = Ekle("FIYATTIPI", new { ALISSATIS = "S" }), DEPOID = depo, FIYAT = 12.5 });
            Ekle("CARISTOK", new { STOKID = stok, SUBEID = 2, CARIID = Ekle("CARI", new { CARIKODU = "T1", CARIADI = "Tedarikci" }) });
            // Movements are dated in days before today: central purchase at 50, depot purchase at
            // 60, and depot sales at 40 and 10 days.
            foreach (var (d, gun, tip, m) in new[] { (merkez, 50, "ALIS", 200.0), (depo, 60, "ALIS", 100.0), (depo, 40, "SATIS", -20.0), (depo, 10, "SATIS", -30.0) })
                Ekle("STOKHAREKET", new { DEPOID = d, STOKID = stok, BELGETARIHI = DateTime.Today.AddDays(-gun), HAREKETTIPI = tip, MIKTAR = m });
            var siparis = Ekle("SIPARIS", new { DEPOID = depo });
            // Order lines in base units: (24 − 4) × 1 = 20, (2 − 0) × 12 = 24 and (5 − 5) × 1 = 0.
            // They add up to the siparismiktari of 44 below.
            foreach (var (m, k, c) in new[] { (24.0, 4.0, 1.0), (2.0, 0.0, 12.0), (5.0, 5.0, 1.0) })
                Ekle("SIPARISDETAY", new { SIPARISID = siparis, STOKID = stok, MIKTAR = m, KARSILANANMIKTAR = k, BIRIMCARPAN = c });
            Ekle("STOKDEPO", new { STOKID = stok, DEPOID = depo, AKTIF = true, SIPARISAKTIF = false, ASGARILIMIT = 15.0 });
            // A second branch-2 depot with no movements, prices, orders or STOKDEPO row. Its
            // balance row shows zeros, with aktif and siparisaktif true.
            Ekle("DEPO", new { SUBEID = 2, DEPOADI = "Sube2" });

            var cevap = (await Al($"UrunInceleme?stokId={stok}&depoId={depo}&subeId=2"))["sonuc"];

            var kart = cevap["stokBilgisi"];
            // The balance 100 − 20 − 30 = 50 is the depot's. The last outgoing date is the sale 10
            // days ago.
            Assert.Equal($"50 Tedarikci {DateTime.Today.AddDays(-10):s}", $"{kart["bakiye"]} {kart["tedarikciadi"]} {kart["soncikistarihi"]}");
            // 12.5 plus 20% VAT is 15. The margin over the purchase price of 10 is (12.5 − 10) /
            // 10 = 25%.
            Assert.Equal("12.5 15 25", Sec(cevap["fiyatBilgileri"], f => $"{f["kdvharic"]} {f["kdvdahil"]} {f["karyuzde"]}"));
            Assert.Equal("Sube 50 200 12.5 60 50 30 30 10 50 44 true false 15|Sube2 0 200 0 0 0 0 0 0 0 0 true true 0", string.Join("|", cevap["bakiyeBilgileri"].AsArray().Select(b =>
                string.Join(" ", new[] { "depoadi", "bakiye", "merkezbakiye", "fiyat", "rafgunu", "satismiktari", "soN30GUNLUKSATIS", "kacgundebirhareketediyor",
                    "kacgundurraftabekliyor", "stokdevirgunu", "siparismiktari", "aktif", "siparisaktif", "asgarilimit" }.Select(k => b[k])))));
            // The depot's own movements, newest first. The central depot's purchase is not
            // included.
            Assert.Equal("-30 -20 100", Sec(cevap["hareketBilgileri"], h => h["miktar"]));
        }

        [Fact]
        public async Task StokKartiDuzenlemeleri()
        {
            await GirisYap();
            var stok = Ekle("STOK", new { STOKKODU = "S1", CHANGEDATE = new DateTime(2023, 1, 1) });

            // Creates a new stock whose code and barcode are both 869, with the given name, VAT,
            // department, unit, prices and aisle.
            await Yolla("StokKaydet?barkod=869&stokAdi=Yeni&kdvId=2&departman=3&birimId=1&aFiyat=5.5&sFiyat=8&reyonId=4");
            await Yolla($"HolUniteAtama?subeId=2&stokId={stok}&holId=1&uniteId=1");
            // Assigning the same stock and branch a second time replaces the unit, so STOKHOLUNITE
            // keeps one row with unit 2.
            await Yolla($"HolUniteAtama?subeId=2&stokId={stok}&holId=1&uniteId=2");
            await Yolla($"GramajMenseiAtama?stokId={stok}&stokAdi=Un&gramaj=500&gramajTipi=1&mensei=TR");
            await Yolla($"KoliBarkoduAtama?stokId={stok}&birimIndex=2&birimCarpan=12&birimId=2&barkod=K12");
            await Yolla($"KoliBarkoduAtama?stokId={stok}&birimIndex=3&birimCarpan=48&birimId=3&barkod=P48");
            // Only unit slots 2 and 3 can take a box barcode, so index 4 is rejected.
            var hatali = await Yolla($"KoliBarkoduAtama?stokId={stok}&birimIndex=4&birimCarpan=1&birimId=4&barkod=X");
            // S1 was dated 2023 but still passes the 2024 cut-off, so the edits above must move
            // its change date forward.
            var liste = (await Al("GetStokList?PageNumber=1&SubeID=2&LastDate=2024-01-01"))["sonuc"]["stoklar"];

            Assert.False((bool)hatali["basarili"]);
            Assert.Equal("2 12 3 48", $"{liste[0]["birimiD2"]} {liste[0]["birimcarpaN2"]} {liste[0]["birimiD3"]} {liste[0]["birimcarpaN3"]}");
            Assert.Equal("K12:2 P48:3|869:1", string.Join("|", liste.AsArray().Select(Barkodlar)));
            // concat_ws skips NULL columns, so each row lists only the columns that are set. S1's
            // unset VAT and department come back as 0 and its other columns are left out.
            Assert.Equal(new[] { "S1 Un 500 1 TR 0 0", "869 Yeni 0 0 2 3 1 5.5 8 4" },
                Db.Query<string>("SELECT concat_ws(' ', STOKKODU, STOKADI, GRAMAJ, GRAMAJTIPI, MENSEI, KDVID, DEPARTMANID, BIRIMID, ALISFIYATI, SATISFIYATI, REYONID) FROM STOK ORDER BY ID"));
            Assert.Equal("2 1 2", Db.QuerySingle<string>("SELECT concat_ws(' ', SUBEID, HOLID, UNITEID) FROM STOKHOLUNITE"));
        }

        [Fact]
        public async Task BarkodBasimKuyrugu()
        {
            var kullanici = await GirisYap();

            // With isSube=true each stock becomes a queue row that stores branch 2, along with the
            // label, count and the signed-in user.
            await Yolla("BarkodBas?isSube=true&subeId=2", new { ETIKETID = 7, Stoklar = new[] { new { STOKID = 1, ADET = 3 }, new { STOKID = 2, ADET = 1 } } });
            // With isSube=false no branch is stored, so concat_ws leaves that column out of the
            // row below.
            await Yolla("BarkodBas?isSube=false&subeId=2", new { ETIKETID = 7, Stoklar = new[] { new { STOKID = 1, ADET = 2 } } });

            Assert.Equal(new[] { $"7 1 3 2 {kullanici}", $"7 2 1 2 {kullanici}", $"7 1 2 {kullanici}" },
                Db.Query<string>("SELECT concat_ws(' ', ETIKETID, STOKID, ADET, SUBEID, CREATEUSERID) FROM BARKODBASIM ORDER BY ID"));
        }

        // test.sh starts stubs/terazi.sh 1.250.
        [Fact]
        public async Task TeraziAgirligiOkunur()
        {
            await GirisYap();

            var okunan = await Al("GramajOku");
            // A client from the same factory with the scale's Port setting pointed at a path the
            // read fails on, as the false basarili below expects.
            var portsuz = _fabrika.WithWebHostBuilder(b => b.UseSetting("Terazi:Port", "/tmp/yok")).CreateClient();
            // The sign-in header is copied from the main client so the request is authorised and
            // fails only when reading the scale.
            portsuz.DefaultRequestHeaders.Authorization = Istemci.DefaultRequestHeaders.Authorization;
            var hata = JsonNode.Parse(await portsuz.GetStringAsync("api/Stok/GramajOku"));

            Assert.Equal("1.250", (string)okunan["sonuc"]);
            Assert.False((bool)hata["basarili"]);
        }
    }
}
