/*
 * Tests the order endpoints for regular orders, online orders and order requests, together with
 * the fulfilment endpoints under api/Satis/. Each test seeds its rows directly through Ekle. It
 * then checks list filtering, aggregation, save/update/delete round trips, and how recording
 * fulfilled quantities closes an order or marks an online order as collected. Siparis seeds one
 * order header with one line, and Kodlar pulls a single field out of a named list in an API reply.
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
    public class SiparisTests : TestTemel
    {
        public SiparisTests(ApiFabrikasi fabrika) : base(fabrika)
        {
        }

        /// <summary>
        /// Every seeded line uses unit 1 with factor 12. The line is open while karsilanan is below
        /// miktar.
        /// </summary>
        private int Siparis(string kod, int stokId, double miktar, double karsilanan, int cariId = 0)
        {
            var id = Ekle("SIPARIS", new { BELGEKODU = kod, BELGETARIHI = new DateTime(2024, 3, 1, 15, 0, 0), CARIID = cariId });
            Ekle("SIPARISDETAY", new { SIPARISID = id, STOKID = stokId, MIKTAR = miktar, KARSILANANMIKTAR = karsilanan, BIRIMID = 1, BIRIMCARPAN = 12.0 });
            return id;
        }

        /// <summary>
        /// Reads sonuc.liste from the reply and returns the chosen string field of each element, in
        /// reply order.
        /// </summary>
        private static string[] Kodlar(JsonNode cevap, string liste, string alan = "belgekodu")
        {
            return cevap["sonuc"][liste].AsArray().Select(s => (string)s[alan]).ToArray();
        }

        [Fact]
        public async Task SiparisListesiAcikSiparisleriSuzgeclerleVerir()
        {
            await GirisYap();
            var cari = Ekle("CARI", new { CARIKODU = "C1", CARIADI = "Yilmaz Gida" });
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Su" });
            var diger = Ekle("STOK", new { STOKKODU = "S2", STOKADI = "Ekmek" });
            Ekle("STOKBARKOD", new { STOKID = stok, BARKOD = "869" });
            Siparis("A", stok, 5, 2, cari);
            Siparis("B", stok, 3, 3, cari);
            Siparis("C", diger, 4, 0);

            // By default only open orders are listed: A has 2 of 5 fulfilled and C has 0 of 4. B
            // is fully fulfilled at 3 of 3 and is left out.
            Assert.Equal(new[] { "A", "C" }, Kodlar(await Getir("api/Siparis/GetSiparisBrowseList"), "siparisler"));
            // isAllSiparis=1 also includes fully fulfilled orders.
            Assert.Equal(new[] { "A", "B", "C" }, Kodlar(await Getir("api/Siparis/GetSiparisBrowseList?isAllSiparis=1"), "siparisler"));
            // The barcode matches stock S1, so only the orders holding that stock are returned.
            Assert.Equal(new[] { "A", "B" }, Kodlar(await Getir("api/Siparis/GetSiparisBrowseList?isAllSiparis=1&Barkod=869"), "siparisler"));
            // The customer name filter is a case-insensitive partial match. The date filter
            // matches the day even though the order time is 15:00. B is excluded as closed and C
            // has no customer, so only A remains.
            var aranan = await Getir("api/Siparis/GetSiparisBrowseList?CariAdi=yilmaz&Tarih=2024-03-01");
            Assert.Equal("Yilmaz Gida", (string)aranan["sonuc"]["siparisler"].AsArray().Single()["cariadi"]);
            // A date with no orders gives an empty list, not an error.
            Assert.Empty(Kodlar(await Getir("api/Siparis/GetSiparisBrowseList?Tarih=2024-03-02"), "siparisler"));
        }

        [Fact]
        public async Task OnlineSiparislerSubeVeVirgulluListelerleSuzulur()
        {
            await GirisYap();
            Ekle("ONLINESIPARIS", new { SUBEID = 1, PLATFORMTYPE = 1, ORDERSTATE = 1, ORDERID = "Y1", CUSTOMERNAME = "Ayse Kaya" });
            Ekle("ONLINESIPARIS", new { SUBEID = 1, PLATFORMTYPE = 2, ORDERSTATE = 2, ORDERID = "G1", CUSTOMERNAME = "Ali Veli", ISTOPLANDI = 1 });
            Ekle("ONLINESIPARIS", new { SUBEID = 1, PLATFORMTYPE = 3, ORDERSTATE = 1, ORDERID = "T1" });
            Ekle("ONLINESIPARIS", new { SUBEID = 2, PLATFORMTYPE = 1, ORDERSTATE = 1, ORDERID = "Y2" });
            var url = "api/Siparis/OnlineSiparisBrowseList?subeId=1";

            // subeId leaves out Y2 from branch 2.
            Assert.Equal(new[] { "Y1", "G1", "T1" }, Kodlar(await Getir(url), "onlineSiparisler", "orderid"));
            // The platform list is comma-separated and may contain spaces.
            Assert.Equal(new[] { "Y1", "G1" }, Kodlar(await Getir(url + "&platformTypes=1, 2"), "onlineSiparisler", "orderid"));
            // Adding state 1 removes G1, which is in state 2, leaving Y1.
            Assert.Equal(new[] { "Y1" }, Kodlar(await Getir(url + "&platformTypes=1,2&orderStates=1&toplama=false"), "onlineSiparisler", "orderid"));
            // toplama=true lists only orders not yet collected, so G1, which has ISTOPLANDI 1, is
            // dropped.
            Assert.Equal(new[] { "Y1", "T1" }, Kodlar(await Getir(url + "&toplama=true"), "onlineSiparisler", "orderid"));
            // The customer name filter is a case-insensitive partial match.
            Assert.Equal(new[] { "G1" }, Kodlar(await Getir(url + "&customerName=VEL"), "onlineSiparisler", "orderid"));
        }

        [Fact]
        public async Task TopluListelerSatirlariStokVeBirimeGoreToplar()
        {
            await GirisYap();
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Su" });
            var a = Siparis("A", stok, 5, 2);
            var b = Siparis("B", stok, 3, 1);
            // Order C has the same stock but is not in the requested ids, so it must not be
            // counted.
            Siparis("C", stok, 7, 0);

            var basliklar = await Getir($"api/Siparis/GetSiparisTopluList?SiparisIds={a},{b}");
            var satirlar = await Getir($"api/Siparis/GetSiparisTopluDetayBrowse?SiparisIds={a},{b}");

            Assert.Equal(new[] { "A", "B" }, Kodlar(basliklar, "siparisler"));
            var satir = satirlar["sonuc"]["siparisTopluDetayBrowse"].AsArray().Single();
            Assert.Equal("S1", (string)satir["stokkodu"]);
            // A and B share stock and unit, so they merge into one line: quantities 5 + 3 = 8 and
            // fulfilled 2 + 1 = 3.
            Assert.Equal(8, (double)satir["miktar"]);
            Assert.Equal(3, (double)satir["karsilananmiktar"]);
        }

        [Fact]
        public async Task SiparisTalebiKaydedilirGuncellenirSilinir()
        {
            var kullanici = await GirisYap();
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Su" });
            var form = Ekle("FORM", new { FORMADI = "SiparisTalep" });
            // One request line template. ID 0 inserts it, and the with-expressions below derive
            // the other lines from it.
            var satir = new { ID = 0, STOKID = stok, KALEMNO = 1, SIPARISMIKTARI = 4.0, BIRIMID = 1, BIRIMCARPAN = 1.0, ISDELETE = 0 };
            await Gonder(HttpMethod.Post, "api/Siparis/SiparisTalepEkleGuncelle", new
            {
                talep = new { ID = 0, BELGEKODU = "T1", BELGETARIHI = new DateTime(2024, 3, 1), SIPTYPE = 2 },
                detay = new[] { satir, satir with { KALEMNO = 2 } }
            });
            var talep = (await Getir("api/Siparis/GetSiparisTalepList?SipType=2&IlkTarih=2024-03-01&SonTarih=2024-03-01"))["sonuc"]["siparisTalepleri"].AsArray().Single();
            var id = (int)talep["id"];
            var ilk = (await Getir($"api/Siparis/GetSiparisTalepDetayList?BelgeID={id}"))["sonuc"]["siparisTalepDetaylari"].AsArray();

            await Gonder(HttpMethod.Post, "api/Siparis/SiparisTalepEkleGuncelle", new
            {
                talep = new { ID = id, BELGEKODU = "T1", BELGETARIHI = new DateTime(2024, 3, 1), SIPTYPE = 2, DURUMU = 1 },
                detay = new[] { satir with { ID = (int)ilk[0]["id"], SIPARISMIKTARI = 6.0 }, satir with { ID = (int)ilk[1]["id"], ISDELETE = 1 }, satir with { KALEMNO = 3 } }
            });
            var detay = (await Getir($"api/Siparis/GetSiparisTalepDetayList?BelgeID={id}"))["sonuc"]["siparisTalepDetaylari"].AsArray();

            Assert.Equal("S1", (string)ilk[0]["stokkodu"]);
            Assert.Equal(new[] { 1, 3 }, detay.Select(d => (int)d["kalemno"]));
            Assert.Equal(new[] { 6.0, 4.0 }, detay.Select(d => (double)d["siparismiktari"]));
            // The status filter finds the request because the update set DURUMU to 1.
            Assert.Single(Kodlar(await Getir("api/Siparis/GetSiparisTalepList?Durumu=1"), "siparisTalepleri"));
            // The request dated 2024-03-01 is after this end date and is left out.
            Assert.Empty(Kodlar(await Getir("api/Siparis/GetSiparisTalepList?SonTarih=2024-02-29"), "siparisTalepleri"));

            // Deleting a request removes its header and its detail lines and writes one log row.
            await Gonder(HttpMethod.Delete, $"api/Siparis/SiparisTalepSil?Id={id}&formAdi=SiparisTalep&belgeKodu=T1");

            Assert.Empty(Kodlar(await Getir("api/Siparis/GetSiparisTalepList"), "siparisTalepleri"));
            Assert.Equal(0, Db.ExecuteScalar<int>("SELECT COUNT(*) FROM SIPARISTALEPDETAY"));
            var log = Db.QuerySingle("SELECT FORMID, ISLEMTIPI, ONCEKIKOD, USERID FROM LOG");
            // The log row links the FORM row by name, the operation SIL, the request's code as the
            // old code, and the signed-in user.
            Assert.Equal((form, "SIL", "T1", kullanici), ((int)log.formid, (string)log.islemtipi, (string)log.oncekikod, (int)log.userid));
        }

        [Fact]
        public async Task KarsilamaTumSatirlarKarsilanincaSiparisiKapatir()
        {
            await GirisYap();
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Su" });
            // The barcode is tied to unit 1, the same unit as the seeded order line, so the
            // fulfilment list can show it on that line.
            Ekle("STOKBARKOD", new { STOKID = stok, BARKOD = "869", BIRIMID = 1 });
            var id = Siparis("A", stok, 5, 0);
            var ilk = Db.ExecuteScalar<int>("SELECT ID FROM SIPARISDETAY");
            // The second line has no fulfilled amount, which keeps the order open after the first
            // line is fully met.
            var ikinci = Ekle("SIPARISDETAY", new { SIPARISID = id, STOKID = stok, MIKTAR = 2.0 });

            await Gonder(HttpMethod.Post, "api/Satis/SatisSiparisKarsilamaGuncelle", new { ID = id, detay = new[] { new { ID = ilk, KARSILANANMIKTAR = 5.0 } } });
            var yarim = await Getir($"api/Satis/GetSiparisList?belgeId={id}");
            Assert.Equal("A", (string)yarim["sonuc"]["siparisMain"]["belgekodu"]);
            var satir = yarim["sonuc"]["siparisRows"][0];
            Assert.Equal(("869", 5.0), ((string)satir["barkod"], (double)satir["karsilananmiktar"]));
            // One fully met line is not enough, so the order still appears among open orders.
            Assert.Single(Kodlar(await Getir("api/Siparis/GetSiparisBrowseList"), "siparisler"));

            // Only the line given in detay is updated; the first line keeps its 5.
            await Gonder(HttpMethod.Post, "api/Satis/SatisSiparisKarsilamaGuncelle", new { ID = id, detay = new[] { new { ID = ikinci, KARSILANANMIKTAR = 2.0 } } });

            Assert.Empty(Kodlar(await Getir("api/Siparis/GetSiparisBrowseList"), "siparisler"));
            // Once every line is fully met, the order's status becomes KAPALI and it drops out of
            // the default list.
            Assert.Equal("KAPALI", Db.ExecuteScalar<string>("SELECT DURUMU FROM SIPARIS"));
        }

        [Fact]
        public async Task OnlineKarsilamaTumSatirlarToplanincaSiparisiToplanmisYapar()
        {
            await GirisYap();
            var stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Su" });
            var id = Ekle("ONLINESIPARIS", new { SUBEID = 1, ORDERID = "Y1" });
            var satir = Ekle("ONLINESIPARISDETAY", new { ONLINESIPARISID = id, STOKID = stok, MIKTAR = 3.0 });
            var url = "api/Siparis/OnlineSiparisBrowseList?subeId=1&toplama=true";

            await Gonder(HttpMethod.Post, "api/Satis/OnlineSatisSiparisKarsilamaGuncelle", new { ID = id, detay = new[] { new { ID = satir, KARSILANANMIKTAR = 1.0 } } });
            // After 1 of 3 units is recorded, the order is still waiting to be collected.
            Assert.Single(Kodlar(await Getir(url), "onlineSiparisler", "orderid"));
            // The fulfilled amount is set to 3, not added to the earlier 1. This meets the line
            // and marks the order as collected.
            await Gonder(HttpMethod.Post, "api/Satis/OnlineSatisSiparisKarsilamaGuncelle", new { ID = id, detay = new[] { new { ID = satir, KARSILANANMIKTAR = 3.0 } } });
            var liste = await Getir($"api/Satis/GetOnlineSiparisList?belgeId={id}");

            Assert.Empty(Kodlar(await Getir(url), "onlineSiparisler", "orderid"));
            Assert.Equal(("Y1", 1), ((string)liste["sonuc"]["siparisMain"]["orderid"], (int)liste["sonuc"]["siparisMain"]["istoplandi"]));
            Assert.Equal(3.0, (double)liste["sonuc"]["siparisRows"][0]["karsilananmiktar"]);
        }
    }
}
