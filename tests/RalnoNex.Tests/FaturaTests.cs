/*
 * Integration tests that drive the Fatura endpoints over HTTP and check both the JSON replies and
 * the database. Each test logs in with GirisYap, seeds rows with Ekle (whose return value serves
 * as the row id), calls endpoints through Gonder and Getir, and reads tables through Db. Responses
 * use lower-case property names under "sonuc". Several assertions address the first saved document
 * as id 1, so each test relies on fresh identity counters.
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
    public class FaturaTests : TestTemel
    {
        public FaturaTests(ApiFabrikasi fabrika) : base(fabrika)
        {
        }

        /// <summary>
        /// Reads one numeric property from every element of a JSON array; a missing property makes
        /// the cast throw.
        /// </summary>
        private static double[] Sayilar(JsonNode liste, string alan) => liste.AsArray().Select(x => (double)x[alan]).ToArray();

        [Fact]
        public async Task FaturaTalebiKaydedilirListelenirSilinir()
        {
            await GirisYap();
            Ekle("FORM", new { FORMADI = "FaturaTalep" });
            var cari = Ekle("CARI", new { CARIKODU = "C1", CARIADI = "Yilmaz" });
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Un" });
            var sip1 = Ekle("SIPARIS", new { BELGEKODU = "SP1" });
            var sip2 = Ekle("SIPARIS", new { BELGEKODU = "SP2" });
            var talep = new { ID = 0, BELGEKODU = "FT1", BELGETARIHI = new DateTime(2024, 3, 1), CARIID = cari, DURUMU = 1, FATTYPE = 2, SIPARISID = sip1 };
            // Three lines numbered 1 to 3 by the Select index, pointing at orders sip2, sip1,
            // sip2. The list must therefore report distinct order ids in ascending order, "1,2"
            // and "SP1,SP2", whatever their order and repetition in the lines.
            var detay = new[] { sip2, sip1, sip2 }.Select((s, i) => new { ID = 0, STOKID = stok, KALEMNO = i + 1, SIPARISMIKTARI = 5.0, FATURAMIKTARI = 2.0, SIPARISID = s });

            await Gonder(HttpMethod.Post, "api/Fatura/FaturaTalepEkleGuncelle", new { talep, detay });
            var liste = await Getir("api/Fatura/GetFaturaTalepList?FatType=2&Durumu=1&CariID=" + cari);
            var satirlar = await Getir("api/Fatura/GetFaturaTalepDetayList?BelgeID=1");

            var t = liste["sonuc"]["faturaTalepleri"].AsArray().Single();
            Assert.Equal("Yilmaz", (string)t["cariadi"]);
            Assert.Equal("SP1", (string)t["sipariskodu"]);
            Assert.Equal("1,2", (string)t["siparisids"]);
            Assert.Equal("SP1,SP2", (string)t["siparisbelgekodlari"]);
            Assert.Equal(new[] { "Un", "Un", "Un" }, satirlar["sonuc"]["faturaTalepDetaylari"].AsArray().Select(x => (string)x["stokadi"]));
            // The request was saved with DURUMU 1, so filtering on 0 finds nothing.
            Assert.Empty((await Getir("api/Fatura/GetFaturaTalepList?Durumu=0"))["sonuc"]["faturaTalepleri"].AsArray());

            await Gonder(HttpMethod.Delete, "api/Fatura/FaturaTalepSil?Id=1&formAdi=FaturaTalep&belgeKodu=FT1");
            // Deleting the request also removes its detail lines.
            Assert.Equal(0, Db.ExecuteScalar<int>("SELECT COUNT(*) FROM FATURATALEPDETAY"));
            Assert.Empty((await Getir("api/Fatura/GetFaturaTalepList"))["sonuc"]["faturaTalepleri"].AsArray());
        }

        [Fact]
        public async Task FaturaKaydindaSatirlarEklenirGuncellenirSilinirVeSilmeLoglanir()
        {
            var kullanici = await GirisYap();
            var form = Ekle("FORM", new { FORMADI = "Fatura" });
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Un" });
            var main = new { ID = 0, BELGEKODU = "F1", BELGETARIHI = new DateTime(2024, 3, 1), TOPLAMTUTAR = 30.0 };
            var satir = new { ID = 0, STOKID = stok, MIKTAR = 1.0, ISDELETE = 0 };
            // Two identical new lines are saved, and they become detail ids 1 and 2.
            await Gonder(HttpMethod.Post, "api/Fatura/FaturaEkleGuncelle", new { main, detay = new[] { satir, satir } });

            await Gonder(HttpMethod.Post, "api/Fatura/FaturaEkleGuncelle", new
            {
                main = main with { ID = 1, TOPLAMTUTAR = 40.0 },
                detay = new[] { satir with { ID = 1, MIKTAR = 4.0 }, satir with { ID = 2, ISDELETE = 1 }, satir with { MIKTAR = 7.0 } }
            });

            var fatura = (await Getir("api/Fatura/GetFaturaList?ID=1"))["sonuc"]["faturalar"].AsArray().Single();
            var detay = (await Getir("api/Fatura/GetFaturaDetayList?BelgeID=1"))["sonuc"]["faturaDetaylari"];
            Assert.Equal(40.0, (double)fatura["toplamtutar"]);
            Assert.Equal(new[] { 4.0, 7.0 }, Sayilar(detay, "miktar"));
            // The update stamps the logged-in user as the changing user.
            Assert.Equal(kullanici, Db.ExecuteScalar<int>("SELECT CHANGEUSERID FROM FATURA"));

            await Gonder(HttpMethod.Delete, "api/Fatura/FaturaSil?Id=1&formAdi=Fatura&belgeKodu=F1");
            Assert.Equal(0, Db.ExecuteScalar<int>("SELECT COUNT(*) FROM FATURA") + Db.ExecuteScalar<int>("SELECT COUNT(*) FROM FATURADETAY"));
            var log = Db.QuerySingle("SELECT FORMID, ISLEMTIPI, ONCEKIKOD, USERID FROM LOG");
            // Deletion writes a LOG row with the form named by formAdi, operation SIL and the
            // document code as ONCEKIKOD. This is the same layout StokServis.StokLoglari reads for
            // stocks.
            Assert.Equal((form, "SIL", "F1", kullanici), ((int)log.formid, (string)log.islemtipi, (string)log.oncekikod, (int)log.userid));
        }

        [Fact]
        public async Task FaturaListesiSuzulur()
        {
            await GirisYap();
            var cari = Ekle("CARI", new { CARIKODU = "C1" });
            // Dated 18:00 on 1 March, so the date-range filter below must include times within its
            // first day.
            Ekle("FATURA", new { BELGEKODU = "A-100", BELGETARIHI = new DateTime(2024, 3, 1, 18, 0, 0), DEPOID = 1, HAREKETTIPID = 1, CARIID = cari });
            Ekle("FATURA", new { BELGEKODU = "a-200", BELGETARIHI = new DateTime(2024, 3, 2), DEPOID = 2, HAREKETTIPID = 1, CARIID = cari });
            Ekle("FATURA", new { BELGEKODU = "B-300", BELGETARIHI = new DateTime(2024, 3, 3), DEPOID = 1, HAREKETTIPID = 2 });

            async Task<int[]> Idler(string filtre) =>
                (await Getir("api/Fatura/GetFaturaList?" + filtre))["sonuc"]["faturalar"].AsArray().Select(f => (int)f["id"]).ToArray();

            // An empty BelgeKodu applies no filter.
            Assert.Equal(new[] { 1, 2, 3 }, await Idler("BelgeKodu="));
            Assert.Equal(new[] { 1, 2 }, await Idler("IlkTarih=2024-03-01&SonTarih=2024-03-02"));
            Assert.Equal(new[] { 1, 3 }, await Idler("DepoID=1"));
            Assert.Equal(new[] { 3 }, await Idler("HareketTipId=2"));
            // The third invoice has no CARIID, so it drops out.
            Assert.Equal(new[] { 1, 2 }, await Idler("CariID=" + cari));
            // "A-" also finds "a-200", so the code match ignores case, while "B-300" is excluded.
            Assert.Equal(new[] { 1, 2 }, await Idler("BelgeKodu=A-"));
        }

        [Fact]
        public async Task SiparistenFaturaKalanMiktarlarlaGelir()
        {
            await GirisYap();
            var cari = Ekle("CARI", new { CARIKODU = "C1", CARIADI = "Yilmaz" });
            var adres = Ekle("CARIADRES", new { CARIID = cari, ADRES = "Merkez" });
            var birim = Ekle("BIRIM", new { BIRIMADI = "KOLI" });
            var sip = Ekle("SIPARIS", new { BELGEKODU = "SP1", CARIID = cari, CARIADRESID = adres, DEPOID = 3, FIYATTIPID = 2, ISKDVDAHIL = 1, ISVADELI = 1, VADETARIHI = new DateTime(2024, 7, 15) });
            var s1 = Ekle("SIPARISDETAY", new { SIPARISID = sip, KALEMNO = 1, STOKID = 1, MIKTAR = 10.0, BIRIMID = birim, BIRIMFIYATI = 5.0, KDV = 10 });
            var s2 = Ekle("SIPARISDETAY", new { SIPARISID = sip, KALEMNO = 2, STOKID = 2, MIKTAR = 4.0 });
            var s3 = Ekle("SIPARISDETAY", new { SIPARISID = sip, KALEMNO = 3, STOKID = 3, MIKTAR = 10.0, BIRIMCARPAN = 12.0 });

            var main = (await Getir("api/Fatura/GetFaturaSiparisMain?ID=" + sip))["sonuc"]["faturalar"].AsArray().Single();
            Assert.Equal((0, sip, "SP1", "Yilmaz", "Merkez", 3, 2, 1, 1, "2024-07-15T00:00:00"),
                ((int)main["id"], (int)main["siparisid"], (string)main["siparisno"], (string)main["cariadi"], (string)main["adres"],
                 (int)main["depoid"], (int)main["fiyattipid"], (int)main["iskdvdahil"], (int)main["isvadeli"], (string)main["vadetarihi"]));
            var satir = (await Getir("api/Fatura/GetFaturaSiparisDetay?BelgeID=" + sip))["sonuc"]["faturaDetaylari"][0];
            // Before any invoice, the order's remaining balance equals its full quantity of 10.
            Assert.Equal((s1, 10.0, "KOLI", 5.0, 10), ((int)satir["siparisdetayid"], (double)satir["sipbakiye"], (string)satir["birim"], (double)satir["birimfiyati"], (int)satir["kdv"]));

            var detay = new[] { new { ID = 0, SIPARISDETAYID = s1, STOKID = 1, MIKTAR = 3.0, BIRIMCARPAN = 0.0 }, new { ID = 0, SIPARISDETAYID = s2, STOKID = 2, MIKTAR = 4.0, BIRIMCARPAN = 0.0 },
                new { ID = 0, SIPARISDETAYID = s3, STOKID = 3, MIKTAR = 24.0, BIRIMCARPAN = 1.0 } };
            await Gonder(HttpMethod.Post, "api/Fatura/FaturaEkleGuncelle", new { main = new { ID = 0, SIPARISID = sip }, detay });
            await Gonder(HttpMethod.Post, "api/Fatura/FaturaEkleGuncelle", new { main = new { ID = 0, SIPARISID = sip }, detay = detay.Take(1) });

            var kalan = (await Getir("api/Fatura/GetFaturaSiparisDetay?BelgeID=" + sip))["sonuc"]["faturaDetaylari"];
            Assert.Equal(new[] { (s1, 4.0, 4.0), (s3, 8.0, 8.0) }, kalan.AsArray().Select(k => ((int)k["siparisdetayid"], (double)k["miktar"], (double)k["sipbakiye"])));
            var faturaSatirlari = (await Getir("api/Fatura/GetFaturaDetayList?BelgeID=1"))["sonuc"]["faturaDetaylari"];
            // Lines of the first invoice show the order's current remaining balance, 4, 0 and 8,
            // not the balance at invoicing time.
            Assert.Equal(new[] { 4.0, 0.0, 8.0 }, Sayilar(faturaSatirlari, "sipbakiye"));
        }

        [Fact]
        public async Task OnKayitlarKaydedilirSuzulurVeRaporuUcDurumuGosterir()
        {
            await GirisYap();
            var cari = Ekle("CARI", new { CARIKODU = "C1", CARIADI = "Yilmaz" });
            var depo = Ekle("DEPO", new { DEPOKODU = "D1", DEPOADI = "Merkez Depo" });
            Ekle("FATURA", new { BELGEKODU = "F1", CARIID = cari, TOPLAMTUTAR = 100.1 });
            Ekle("FATURA", new { BELGEKODU = "F2", CARIID = cari, TOPLAMTUTAR = 50.0 });
            foreach (var (kod, tutar) in new[] { ("F1", 100.1m), ("F2", 60m), ("F3", 70m) })
                await Gonder(HttpMethod.Post, "api/Fatura/FaturaOnKayitEkleGuncelle",
                    new { ID = 0, BELGEKODU = kod, CARIID = cari, DEPOID = depo, BELGETARIHI = new DateTime(2024, 3, 1), ACIKLAMA = "ilk", TOPLAMTUTAR = tutar });
            // Saving with ID 3 updates pre-record F3 in place, with a new date and description.
            await Gonder(HttpMethod.Post, "api/Fatura/FaturaOnKayitEkleGuncelle",
                new { ID = 3, BELGEKODU = "F3", CARIID = cari, DEPOID = depo, BELGETARIHI = new DateTime(2024, 3, 2), ACIKLAMA = "degisti", TOPLAMTUTAR = 70m });

            async Task<JsonArray> Gozat(string filtre) => (await Getir("api/Fatura/GetFaturaMainOnKayitBrowse?" + filtre))["sonuc"]["faturaOnKayitlari"].AsArray();
            // Zero, empty and minimum-date values disable every browse filter, so all three
            // pre-records come back.
            var bos = "Id=0&DepoID=0&BelgeKodu=&BelgeTarihi=0001-01-01&DepoAdi=&CariKodu=&CariAdi=&Aciklama=&ToplamTutar=0";
            Assert.Equal(3, (await Gozat(bos)).Count);
            // Lower-case and partial text still matches, and only the updated F3 has date 2 March
            // and description "degisti".
            var degisen = (await Gozat($"Id=0&DepoID={depo}&BelgeKodu=f&BelgeTarihi=2024-03-02&DepoAdi=merkez&CariKodu=c&CariAdi=yil&Aciklama=DEGIS&ToplamTutar=70")).Single();
            Assert.Equal(("F3", "test", "Merkez Depo"), ((string)degisen["belgekodu"], (string)degisen["changeuser"], (string)degisen["depoadi"]));

            var rapor = (await Getir("api/Fatura/GetFaturaMainOnKayitReport?DURUM=0&CariID=" + cari))["sonuc"]["faturaOnKayitRaporlari"].AsArray();
            // Rows come in the order F1, F2, F3. F1's totals match (1), F2's 50 against 60 differ
            // (2), and F3 has no invoice (3, belgeid 0).
            Assert.Equal(new[] { 1, 2, 3 }, rapor.Select(r => (int)r["durum"]));
            Assert.Equal(new[] { 1, 2, 0 }, rapor.Select(r => (int)r["belgeid"]));
            Assert.Equal(new[] { 50m, 60m }, new[] { (decimal)rapor[1]["faturatutari"], (decimal)rapor[1]["onkayittutari"] });
            // DURUM=3 keeps only pre-records without an invoice.
            Assert.Equal(new[] { 3 }, (await Getir("api/Fatura/GetFaturaMainOnKayitReport?DURUM=3"))["sonuc"]["faturaOnKayitRaporlari"].AsArray().Select(r => (int)r["onkayitid"]));
            // A start date after every pre-record date leaves the report empty.
            Assert.Empty((await Getir("api/Fatura/GetFaturaMainOnKayitReport?DURUM=0&IlkTarih=2024-03-03"))["sonuc"]["faturaOnKayitRaporlari"].AsArray());

            await Gonder(HttpMethod.Delete, "api/Fatura/FaturaOnkayitSil?Id=3");
            // Only the deleted pre-record disappears from the browse list.
            Assert.Equal(2, (await Gozat(bos)).Count);
        }
    }
}
