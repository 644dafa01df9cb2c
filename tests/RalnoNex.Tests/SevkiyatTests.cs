/*
 * Tests the shipment API in two parts: the picking and shipment side under api/Sevkiyat/ and the
 * goods-acceptance side under api/SevkiyatKabul/. Most tests call Hazirla first, which seeds one
 * transfer slip with one line and keeps the new ids in instance fields. The tests then drive the
 * API through Getir and Gonder and check both the JSON replies and the database rows read with
 * Dapper through Db. xUnit builds a fresh class instance for each test, so those fields never
 * carry over between tests. Bayraklar reads the slip's three process flags as one string, and
 * several tests assert on it after state changes.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Dapper;
using Xunit;

namespace RalnoNex.Tests
{
    public class SevkiyatTests : TestTemel
    {
        public SevkiyatTests(ApiFabrikasi fabrika) : base(fabrika)
        {
        }

        private const string S = "api/Sevkiyat/", K = "api/SevkiyatKabul/";
        /// <summary>
        /// These ids are filled by Hazirla: stock, slip, slip line, and the outgoing and incoming
        /// depots. Any test that reads them must call Hazirla first, or they stay 0.
        /// </summary>
        private int stok, fis, satir, cikis, giris;

        // Slip DF1, branch 1 to 2, for the picker signed in: 10 boxes (BIRIM 1) of 12 pieces (BIRIM 2).
        private async Task<int> Hazirla()
        {
            // The id GirisYap returns is written as MALTOPLAMAUSERID, so the slip is assigned to
            // the signed-in user. Filters on maltoplamaUserId depend on that.
            var kullanici = await GirisYap();
            var koli = Ekle("BIRIM", new { BIRIMADI = "KOLI" });
            // KOLI is added before ADET, so in a fresh database the box unit gets the lower BIRIM
            // id. The theory test below passes birimid=1 as boxes and 2 as pieces.
            stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Cay 1 kg", BIRIMID = Ekle("BIRIM", new { BIRIMADI = "ADET" }), BIRIMID2 = koli, BIRIMCARPAN2 = 12.0 });
            cikis = Ekle("DEPO", new { SUBEID = 1, DEPOADI = "Merkez Depo" });
            giris = Ekle("DEPO", new { SUBEID = 2, DEPOADI = "Kadikoy Sube" });
            fis = Ekle("DEPOFIS", new { BELGEKODU = "DF1", BELGETARIHI = new DateTime(2024, 3, 1, 15, 0, 0), CIKISDEPOID = cikis, GIRISDEPOID = giris, MALTOPLAMAUSERID = kullanici, SIPARISGRUPTIPI = 1 });
            satir = Ekle("DEPOFISDETAY", new { DEPOFISID = fis, KALEMNO = 1, STOKID = stok, MIKTAR = 10.0, BIRIMID = koli, BIRIMCARPAN = 12.0, BIRIMFIYATI = 50.0 });
            return kullanici;
        }

        /// <summary>
        /// Returns the picking, vehicle-loading and shipment-acceptance flags as one string in that
        /// order. For example, "110" means picked and loaded but not yet accepted.
        /// </summary>
        string Bayraklar() => Db.ExecuteScalar<string>("SELECT ISMALTOPLAMA || '' || ISARACYUKLEME || ISSEVKKABUL FROM DEPOFIS WHERE ID = @fis", new { fis });

        [Fact]
        public async Task MalToplamaSatirlariVeToplananlar()
        {
            var kullanici = await Hazirla();
            // A second slip in order group 2 with no picking done. It checks that the list keeps
            // unpicked lines and that the siparisGrupTipi filter can single it out.
            var ikinci = Ekle("DEPOFIS", new { BELGEKODU = "DF2", MALTOPLAMAUSERID = kullanici, SIPARISGRUPTIPI = 2 });
            Ekle("DEPOFISDETAY", new { DEPOFISID = ikinci, KALEMNO = 1, STOKID = stok, MIKTAR = 1.0 });

            await Gonder(HttpMethod.Post, S + $"MalToplamaTarihUpdate?id={fis}");
            // The same line is posted twice, with 4 and then 8. The later call replaces the picked
            // amount instead of adding to it, so the list shows 8, not 12, and there is still only
            // one SEVKIYAT row for the NEDENID query.
            foreach (var miktar in new[] { 4.0, 8.0 })
                await Gonder(HttpMethod.Post, S + "MalToplamaUpdate", new { DEPOFISID = fis, detay = new[] { new { DEPOFISDETAYID = satir, MIKTAR = miktar, NEDENID = 3 } } });
            // belgeId is a comma list with a space after the comma, which the endpoint must
            // accept. The user id is appended per call so the same address can be reused with a
            // user who has no slips (99).
            var adres = S + $"GetSevkiyatList?belgeId={fis}, {ikinci}&maltoplamaUserId=";
            var satirlar = (await Getir(adres + kullanici))["sonuc"]["satirlar"].AsArray();
            var grubu = await Getir(adres + kullanici + "&siparisGrupTipi=2");
            var baskasi = await Getir(adres + "99");

            // DF1's line shows the picked 8. DF2's line has no shipment row, so its amount comes
            // back as JSON null rather than 0.
            Assert.Equal(new double?[] { 8, null }, satirlar.Select(s => (double?)s["sevkiyatmiktari"]));
            Assert.Equal("Cay 1 kg KOLI DF1", $"{satirlar[0]["stokadi"]} {satirlar[0]["birim"]} {satirlar[0]["belgekodu"]}");
            Assert.Equal(ikinci, (int)grubu["sonuc"]["satirlar"].AsArray().Single()["depofisid"]);
            Assert.Empty(baskasi["sonuc"]["satirlar"].AsArray());
            // Only the picking flag is set; loading and acceptance stay 0.
            Assert.Equal("100", Bayraklar());
            Assert.Equal(3, Db.ExecuteScalar<int>("SELECT NEDENID FROM SEVKIYAT"));
            Assert.NotNull(Db.ExecuteScalar<DateTime?>("SELECT MALTOPLAMATARIHI FROM DEPOFIS WHERE ID = 1"));
        }

        [Fact]
        public async Task SevkiyatSatirlariKaydedilirSilinirVeMukerrerSorulur()
        {
            await Hazirla();
            Ekle("FORM", new { FORMADI = "Sevkiyat" });
            // Builds one shipment row for the single slip line. ID 0 inserts a new row, a nonzero
            // ID updates that row, and sil=1 marks it for deletion.
            object Satir(int id, double miktar, double carpan, int sil = 0) => new { ID = id, DEPOFISDETAYID = satir, STOKID = stok, MIKTAR = miktar, BIRIMCARPAN = carpan, ISDELETE = sil };
            // Asks whether the stock already has shipments on the slip. It returns the duplicate
            // flag and the total shipped quantity in base units.
            async Task<(int, double)> Mukerrer()
            {
                var c = (await Gonder(HttpMethod.Post, S + "UrunSevkiyatMukerrerKontrol", new { DEPOFISID = fis, STOKID = stok }))["sonuc"];
                return ((int)c["ismukerrer"], (double)c["miktar"]);
            }

            // Two new rows for the same line: 24 pieces at factor 1 and 1 box at factor 12.
            // Together that is 24 + 12 = 36 base units, which Mukerrer reports below.
            await Gonder(HttpMethod.Post, S + "SevkiyatEkleGuncelle", new { DEPOFISID = fis, detay = new[] { Satir(0, 24, 1), Satir(0, 1, 12) } });
            Assert.Equal((1, 36.0), await Mukerrer());
            var sevk = (await Getir(K + $"GetDepoFisTopluDetayBrowse?belgeIds={fis}"))["sonuc"]["depoFisTopluDetayBrowse"][0];
            // The acceptance browse gives the amount in the line's unit: 36 base units / 12 = 3
            // boxes. The shipment id it reports is 2, the second of the rows just inserted.
            Assert.Equal((3.0, 2), ((double)sevk["sevkiyatmiktari"], (int)sevk["sevkiyatid"]));
            // Row 1 is rewritten to 12 pieces and row 2 is deleted, so the total falls to 12 × 1 =
            // 12.
            await Gonder(HttpMethod.Post, S + "SevkiyatEkleGuncelle", new { DEPOFISID = fis, detay = new[] { Satir(1, 12, 1), Satir(2, 1, 12, 1) } });
            Assert.Equal((1, 12.0), await Mukerrer());
            // An acceptance record is attached to shipment 1, so the delete below must also remove
            // dependent acceptance rows.
            Ekle("SEVKIYATKABUL", new { SEVKIYATID = 1, MIKTAR = 12.0 });
            await Gonder(HttpMethod.Delete, S + "SevkiyatSil?Id=1&formAdi=Sevkiyat&belgeKodu=DF1");

            // After the delete there is no shipment left for the stock, so the duplicate flag and
            // the quantity both drop to zero. The deletion is logged with the slip code and the
            // FORM row added above.
            Assert.Equal((0, 0.0), await Mukerrer());
            Assert.Equal(0, Db.ExecuteScalar<int>("SELECT COUNT(*) FROM SEVKIYATKABUL"));
            Assert.Equal("DF1 1", Db.ExecuteScalar<string>("SELECT ONCEKIKOD || ' ' || FORMID FROM LOG WHERE ISLEMTIPI = 'SIL'"));
        }

        [Theory]
        [InlineData(9, 1, 0, 1, "kalan miktarı (96 temel birim)")]
        [InlineData(95, 2, 0, 1, "bakiye 90")]
        [InlineData(7, 1, 0, 1, "neden")]
        [InlineData(7, 1, 2, 1, "")]
        [InlineData(7, 1, 0, 0, "")]
        public async Task MiktarKontrolFisKalaniSubeBakiyesiVeNedeniSorar(double miktar, int birimid, int nedenid, int eksik, string beklenen)
        {
            await Hazirla();
            Ekle("SEVKIYAT", new { DEPOFISID = fis, DEPOFISDETAYID = satir, STOKID = stok, MIKTAR = 2.0, BIRIMCARPAN = 12.0 });
            foreach (var (depo, m) in new[] { (cikis, 100.0), (Ekle("DEPO", new { SUBEID = 1 }), -10.0), (giris, 1000.0) })
                Ekle("STOKHAREKET", new { DEPOID = depo, STOKID = stok, BELGETARIHI = DateTime.Today, MIKTAR = m });

            var mesaj = (string)(await Getir(S + $"GetMalToplamaMiktarKontrol?talepid={fis}&stokid={stok}&subeid=1&miktar={miktar}&birimid={birimid}&fiyattipid=1&nedenid={nedenid}&eksikurunkontrol={eksik}"))["sonuc"]["mesaj"];
            // An empty expectation must match an empty message exactly, while other expectations
            // only need to appear inside it. The message is passed as the failure text.
            Assert.True(beklenen == "" ? mesaj == "" : mesaj.Contains(beklenen), mesaj);
        }

        [Fact]
        public async Task DurumGuncelleIslemTipininBayraginiKoyar()
        {
            await Hazirla();
            Task<JsonNode> Durum(int tip, int durum) => Gonder(HttpMethod.Post, S + $"SevkiyatDurumGuncelle?belgeId={fis}&durum={durum}&islemTipi={tip}");

            // islemTipi 1, 2 and 3 pick the picking, loading and acceptance flags, and durum sets
            // that flag's value. The last step clears picking alone and leaves the other two set.
            foreach (var (tip, durum, beklenen) in new[] { (1, 1, "100"), (2, 1, "110"), (3, 1, "111"), (1, 0, "011") })
            {
                await Durum(tip, durum);
                Assert.Equal(beklenen, Bayraklar());
            }
            // An operation type outside 1–3 is rejected with basarili false.
            Assert.False((bool)(await Durum(4, 1))["basarili"]);
        }

        [Fact]
        public async Task FiseSatirEklenirVeMikroReferansiYazilir()
        {
            await Hazirla();
            var bos = Ekle("DEPOFIS", new { BELGEKODU = "DF2" });

            await Gonder(HttpMethod.Post, S + "DepoFisDetayInsert", new { DEPOFISID = fis, STOKID = stok, MIKTAR = 2.0, BIRIMID = 2, BIRIMCARPAN = 1.0, BIRIMFIYATI = 7.5 });
            // The empty slip DF2 has no lines, so its first inserted line is numbered 1.
            await Gonder(HttpMethod.Post, S + "DepoFisDetayInsert", new { DEPOFISID = bos, STOKID = stok, MIKTAR = 1.0 });
            await Gonder(HttpMethod.Post, S + "MikroUpdate", new { ID = fis, MIKROBELGENO = "MK-77" });

            Assert.Equal(new[] { $"{fis} 1", $"{fis} 2", $"{bos} 1" }, Db.Query<string>("SELECT DEPOFISID || ' ' || KALEMNO FROM DEPOFISDETAY ORDER BY ID"));
            // MikroUpdate stores the external document number and also sets ISMIKROAKTARIM to 1.
            Assert.Equal("MK-77 1", Db.ExecuteScalar<string>("SELECT MIKROBELGENO || ' ' || ISMIKROAKTARIM FROM DEPOFIS WHERE ID = @fis", new { fis }));
        }

        [Fact]
        public async Task MasrafTipleriSuzulurVeSayiylaSinirlanir()
        {
            await GirisYap();
            Ekle("MASRAFTIPI", new { MASRAFADI = "Nakliye", GRUPADI = "Lojistik", DAGILIMSEKLI = 1 });
            Ekle("MASRAFTIPI", new { MASRAFADI = "Yakit", GRUPADI = "Lojistik", DAGILIMSEKLI = 2 });
            Ekle("MASRAFTIPI", new { MASRAFADI = "Nakliye sigortasi", GRUPADI = "Sigorta", DAGILIMSEKLI = 1 });

            async Task<string[]> Adlar(string sorgu) => (await Getir(S + "GetMasrafTipList?" + sorgu))["sonuc"].AsArray().Select(m => (string)m["masrafadi"]).ToArray();

            // With no filter, recordcount alone limits the result to the first two types in
            // insertion order.
            Assert.Equal(new[] { "Nakliye", "Yakit" }, await Adlar("recordcount=2"));
            // The name filter matches case-insensitively on part of the name, so NAKL finds both
            // names that start with Nakliye, across groups.
            Assert.Equal(new[] { "Nakliye", "Nakliye sigortasi" }, await Adlar("recordcount=10&masrafadi=NAKL"));
            // The group filter is also a case-insensitive partial match. Both Lojistik rows pass
            // it, and the distribution type then narrows them to Yakit.
            Assert.Equal(new[] { "Yakit" }, await Adlar("recordcount=10&grupadi=loj&dagilimsekli=2"));
            // Looking up by id works without recordcount.
            Assert.Equal(new[] { "Yakit" }, await Adlar("id=2"));
        }

        [Fact]
        public async Task FisListeleriSuzulurVeKabulBekleyenlerAyrilir()
        {
            await Hazirla();
            // A second line is added so the browse's satirsayisi counts 2.
            Ekle("DEPOFISDETAY", new { DEPOFISID = fis, KALEMNO = 2, STOKID = stok });
            // DF2 runs in the opposite direction, from Kadikoy to Merkez, and is loaded but not
            // accepted. That makes it the only slip waiting for acceptance.
            Ekle("DEPOFIS", new { BELGEKODU = "DF2", BELGETARIHI = new DateTime(2024, 3, 2), CIKISDEPOID = giris, GIRISDEPOID = cikis, ISARACYUKLEME = 1 });
            // DF3 has no incoming depot and is already accepted. It checks that notGirisDepoId
            // lets through slips whose incoming depot is empty, and that accepted slips leave the
            // acceptance list.
            Ekle("DEPOFIS", new { BELGEKODU = "DF3", BELGETARIHI = new DateTime(2024, 3, 2), CIKISDEPOID = giris, ISARACYUKLEME = 1, ISSEVKKABUL = 1 });

            async Task<string[]> Kodlar(string adres) => (await Getir(adres))["sonuc"]["depoFisBrowse"].AsArray().Select(f => (string)f["belgekodu"]).ToArray();
            var ilk = (await Getir(K + $"GetDepoFisBrowse?id={fis}"))["sonuc"]["depoFisBrowse"][0];
            // The browse joins both depot names onto the slip row.
            Assert.Equal(("Merkez Depo", "Kadikoy Sube", 2), ((string)ilk["cikisdepoadi"], (string)ilk["girisdepoadi"], (int)ilk["satirsayisi"]));
            // The date filter matches the whole day, and the outgoing-depot name filter is a
            // case-insensitive partial match.
            Assert.Equal(new[] { "DF2", "DF3" }, await Kodlar(K + "GetDepoFisBrowse?tarih=2024-03-02&cikisDepoAdi=kadi"));
            // DF1 goes into giris and is excluded. DF3, with no incoming depot, still passes.
            Assert.Equal(new[] { "DF2", "DF3" }, await Kodlar(K + $"GetDepoFisBrowse?notGirisDepoId={giris}"));
            Assert.Equal(new[] { "DF1" }, await Kodlar(K + $"GetDepoFisBrowse?girisDepoAdi=KADIKOY&malToplamaUserId=1&hareketTipId=0&girisDepoId={giris}&cikisDepoId={cikis}&belgeKodu=DF1"));
            // Only slips that are loaded but not yet accepted appear. DF1 is not loaded and DF3 is
            // already accepted.
            Assert.Equal(new[] { "DF2" }, await Kodlar(K + "GetDepoKabulFisBrowse"));
            // DF1 does exist, but with the id filter it is still left out because it isn't waiting
            // for acceptance.
            Assert.Empty(await Kodlar(K + $"GetDepoKabulFisBrowse?id={fis}"));
        }

        [Fact]
        public async Task KabulKaydedilirVeGeriAlinir()
        {
            await Hazirla();
            Ekle("STOKBARKOD", new { STOKID = stok, BARKOD = "869001" });
            var diger = Ekle("STOK", new { STOKKODU = "S2", STOKADI = "Seker" });
            var ikinci = Ekle("DEPOFIS", new { BELGEKODU = "DF2" });
            var sevk = Ekle("SEVKIYAT", new { DEPOFISID = fis, DEPOFISDETAYID = satir, STOKID = stok, MIKTAR = 10.0, BIRIMID = 1, BIRIMCARPAN = 12.0 });
            // A second slip with its own line and stock, so each filter can be shown to pick one
            // of two rows.
            var sevk2 = Ekle("SEVKIYAT", new { DEPOFISID = ikinci, DEPOFISDETAYID = Ekle("DEPOFISDETAY", new { DEPOFISID = ikinci, STOKID = diger }), STOKID = diger, MIKTAR = 5.0 });
            var belgeler = $"{fis},{ikinci}";

            async Task<int[]> Stoklar(string sorgu) => (await Getir(K + "GetDepoFisTopluDetayBrowse?belgeIds=" + belgeler + sorgu))["sonuc"]["depoFisTopluDetayBrowse"].AsArray().Select(s => (int)s["stokid"]).ToArray();
            async Task<double[]> Kabuller() => (await Getir(K + "GetSevkiyatKabulList?belgeIds=" + belgeler))["sonuc"]["satirlar"].AsArray().Select(s => (double)s["kabulmiktari"]).ToArray();

            Assert.Equal(new[] { stok, diger }, await Stoklar(""));
            // The barcode filter matches the first stock through its STOKBARKOD row.
            Assert.Equal(new[] { stok }, await Stoklar("&barkod=869001"));
            // The stock-name filter is a case-insensitive partial match, so SEK finds Seker.
            Assert.Equal(new[] { diger }, await Stoklar("&stokAdi=SEK"));
            // Acceptance amounts are posted twice. The second value replaces the first, so 9 is
            // read back, not 15.
            foreach (var miktar in new[] { 6.0, 9.0 })
                await Gonder(HttpMethod.Post, K + "SevkiyatKabulGuncelle", new { detay = new[] { new { ID = sevk, KABULMIKTARI = miktar }, new { ID = sevk2, KABULMIKTARI = 5.0 } } });
            Assert.Equal(new[] { 9.0, 5.0 }, await Kabuller());
            // Saving acceptance sets ISSEVKKABUL on both slips whose shipments were updated.
            Assert.Equal(2, Db.ExecuteScalar<int>("SELECT SUM(ISSEVKKABUL) FROM DEPOFIS"));
            // Deleting by slip ids sets the accepted amounts back to 0 and clears the acceptance
            // flag on both slips.
            await Gonder(HttpMethod.Delete, K + "SevkiyatKabulSil?belgeIds=" + belgeler);
            Assert.Equal(new[] { 0.0, 0.0 }, await Kabuller());
            Assert.Equal(0, Db.ExecuteScalar<int>("SELECT SUM(ISSEVKKABUL) FROM DEPOFIS"));
        }
    }
}
