/*
 * Tests the IRSALIYETALEP and IRSALIYE endpoints. Each save posts a header with its lines in one
 * call, the lists come back with joined names, and deletes remove the lines and leave a LOG row.
 * The lists are also filtered, and existing lines are updated, removed or added through ID and
 * ISDELETE. Hazirla logs in and seeds the lookup rows whose ids the save tests put into their
 * payloads.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Dapper;
using Xunit;

namespace RalnoNex.Tests
{
    public class IrsaliyeTests : TestTemel
    {
        public IrsaliyeTests(ApiFabrikasi fabrika) : base(fabrika)
        {
        }

        /// <summary>
        /// xUnit creates a new class instance for each test, so these ids, set by Hazirla, belong
        /// to the current test only.
        /// </summary>
        private int cari, depo, stok, birim;

        private async Task Hazirla()
        {
            await GirisYap();
            cari = Ekle("CARI", new { CARIKODU = "C1", CARIADI = "Yilmaz Gida" });
            depo = Ekle("DEPO", new { DEPOKODU = "D1", DEPOADI = "Merkez" });
            stok = Ekle("STOK", new { STOKKODU = "S1", STOKADI = "Un" });
            birim = Ekle("BIRIM", new { BIRIMADI = "Koli" });
            // This form row lets the delete calls, which pass formAdi=Irsaliye, write their LOG
            // rows against it.
            Ekle("FORM", new { FORMADI = "Irsaliye" });
        }

        [Fact]
        public async Task IrsaliyeTalebiKaydedilirListelenirSilinir()
        {
            await Hazirla();
            // s1's code sorts after s2's, which shows below that the joined code list is not in
            // alphabetical order.
            var s1 = Ekle("SIPARIS", new { BELGEKODU = "SP-Z" });
            var s2 = Ekle("SIPARIS", new { BELGEKODU = "SP-A" });
            var talep = new { ID = 0, BELGEKODU = "IT1", BELGETARIHI = new DateTime(2024, 3, 1), CARIID = cari, DEPOID = depo, DURUMU = 1, IRSTYPE = 2, SIPARISID = s1 };
            // Three new lines (ID = 0), numbered 1 to 3, that point to orders s1, s2, s1.
            var detay = new[] { s1, s2, s1 }.Select((s, i) => new { ID = 0, STOKID = stok, KALEMNO = i + 1, BIRIMID = birim, BIRIMCARPAN = 6.0, IRSALIYEMIKTARI = 2.0, SIPARISID = (int?)s });

            await Gonder(HttpMethod.Post, "api/Irsaliye/IrsaliyeTalepEkleGuncelle", new { talep, detay });
            var t = (await Getir("api/Irsaliye/GetIrsaliyeTalepList"))["sonuc"]["irsaliyeTalepleri"].AsArray().Single();
            var d = (await Getir($"api/Irsaliye/GetIrsaliyeTalepDetayList?BelgeID={t["id"]}"))["sonuc"]["irsaliyeTalepDetaylari"].AsArray();

            // The header's own SIPARISID gives sipariskodu SP-Z. siparisids and
            // siparisbelgekodlari collect the lines' orders once each: "s1,s2" and "SP-Z,SP-A".
            Assert.Equal(new[] { "Yilmaz Gida", "Merkez", "SP-Z", $"{s1},{s2}", "SP-Z,SP-A" },
                new[] { "cariadi", "depoadi", "sipariskodu", "siparisids", "siparisbelgekodlari" }.Select(k => (string)t[k]));
            Assert.Equal(new[] { 1, 2, 3 }, d.Select(x => (int)x["kalemno"]));
            // Each line is joined with its stock's code and name and the unit's name.
            Assert.Equal("S1 Un Koli", $"{d[0]["stokkodu"]} {d[0]["stokadi"]} {d[0]["birim"]}");

            // Deleting takes the id plus the form name and document code, removes the header and
            // its lines, and records a SIL row with the old code.
            var sil = await Gonder(HttpMethod.Delete, $"api/Irsaliye/IrsaliyeTalepSil?Id={t["id"]}&formAdi=Irsaliye&belgeKodu=IT1");
            Assert.True((bool)sil["basarili"]);
            Assert.Empty((await Getir("api/Irsaliye/GetIrsaliyeTalepList"))["sonuc"]["irsaliyeTalepleri"].AsArray());
            Assert.Equal(0, Db.ExecuteScalar<int>("SELECT count(*) FROM IRSALIYETALEPDETAY"));
            // FORMID = 1 and USERID = 1 expect the form from Hazirla and the logged-in user to be
            // the first rows of their tables.
            Assert.Equal(1, Db.ExecuteScalar<int>("SELECT count(*) FROM LOG WHERE FORMID = 1 AND ISLEMTIPI = 'SIL' AND ONCEKIKOD = 'IT1' AND USERID = 1"));
        }

        [Fact]
        public async Task IrsaliyeKaydedilirListelenirSilinir()
        {
            await Hazirla();
            var adres = Ekle("CARIADRES", new { CARIID = cari, ADRES = "Ana cadde" });
            // The header refers to the customer address; TOPLAMTUTAR 24 is 2 × 12, sent as is.
            var main = new { ID = 0, BELGEKODU = "IR1", BELGETARIHI = new DateTime(2024, 3, 1), DEPOID = depo, HAREKETTIPID = 3, CARIID = cari, CARIADRESID = adres, DURUMU = "Acik", TOPLAMTUTAR = 24.0 };
            var detay = new[] { new { ID = 0, STOKID = stok, MIKTAR = 2.0, BIRIMID = birim, BIRIMCARPAN = 6.0, BIRIMFIYATI = 12.0, KDV = 10 } };

            await Gonder(HttpMethod.Post, "api/Irsaliye/IrsaliyeEkleGuncelle", new { main, detay });
            var i = (await Getir("api/Irsaliye/GetIrsaliyeList"))["sonuc"]["irsaliyeler"].AsArray().Single();
            var d = (await Getir($"api/Irsaliye/GetIrsaliyeDetayList?BelgeID={i["id"]}"))["sonuc"]["irsaliyeDetaylari"].AsArray().Single();

            // Whole numbers print without a fraction, so 24.0 shows as 24 and 2.0, 6.0 and 12.0
            // show as 2, 6 and 12.
            Assert.Equal("C1 Yilmaz Gida Ana cadde Acik 24", $"{i["carikodu"]} {i["cariadi"]} {i["adres"]} {i["durumu"]} {i["toplamtutar"]}");
            Assert.Equal("S1 Un Koli 2 6 12 10", $"{d["stokkodu"]} {d["stokadi"]} {d["birim"]} {d["miktar"]} {d["birimcarpan"]} {d["birimfiyati"]} {d["kdv"]}");

            await Gonder(HttpMethod.Delete, $"api/Irsaliye/IrsaliyeSil?Id={i["id"]}&formAdi=Irsaliye&belgeKodu=IR1");
            Assert.Empty((await Getir("api/Irsaliye/GetIrsaliyeList"))["sonuc"]["irsaliyeler"].AsArray());
            Assert.Equal(0, Db.ExecuteScalar<int>("SELECT count(*) FROM IRSALIYEDETAY"));
            // This LOG check matches only the form and the old code IR1, not ISLEMTIPI.
            Assert.Equal(1, Db.ExecuteScalar<int>("SELECT count(*) FROM LOG WHERE FORMID = 1 AND ONCEKIKOD = 'IR1'"));
        }

        [Fact]
        public async Task ListelerSuzgeclerleDaralir()
        {
            await GirisYap();
            // A is stamped 18:00 on 2024-03-01 and B at midnight on 2024-03-02, so SonTarih must
            // cover the whole day.
            Ekle("IRSALIYETALEP", new { BELGEKODU = "A", BELGETARIHI = new DateTime(2024, 3, 1, 18, 0, 0), CARIID = 1, DEPOID = 1, DURUMU = 0, IRSTYPE = 1 });
            Ekle("IRSALIYETALEP", new { BELGEKODU = "B", BELGETARIHI = new DateTime(2024, 3, 2), CARIID = 2, DEPOID = 2, DURUMU = 1, IRSTYPE = 2 });
            Ekle("IRSALIYE", new { BELGEKODU = "A", BELGETARIHI = new DateTime(2024, 3, 1, 18, 0, 0), CARIID = 1, DEPOID = 1, HAREKETTIPID = 1 });
            Ekle("IRSALIYE", new { BELGEKODU = "B", BELGETARIHI = new DateTime(2024, 3, 2), CARIID = 2, DEPOID = 2, HAREKETTIPID = 2 });

            // Joins the belgekodu values of the named list in response order, for example "A,B".
            async Task<string> Kodlar(string url, string liste) =>
                string.Join(",", (await Getir("api/Irsaliye/" + url))["sonuc"][liste].AsArray().Select(x => (string)x["belgekodu"]));

            // Both list endpoints take the same filter names and are checked against the same
            // expected codes.
            foreach (var (url, liste) in new[] { ("GetIrsaliyeTalepList?", "irsaliyeTalepleri"), ("GetIrsaliyeList?", "irsaliyeler") })
            {
                // An empty BelgeKodu does not filter, and IlkTarih equal to SonTarih still
                // includes A at 18:00. ID=2 relies on B being the second row in each table.
                Assert.Equal("A,B", await Kodlar(url + "BelgeKodu=", liste));
                Assert.Equal("A", await Kodlar(url + "IlkTarih=2024-03-01&SonTarih=2024-03-01", liste));
                Assert.Equal("B", await Kodlar(url + "IlkTarih=2024-03-02", liste));
                Assert.Equal("B", await Kodlar(url + "ID=2", liste));
                Assert.Equal("A", await Kodlar(url + "DepoID=1", liste));
                Assert.Equal("B", await Kodlar(url + "CariID=2", liste));
                Assert.Equal("A", await Kodlar(url + "BelgeKodu=A", liste));
            }
            Assert.Equal("B", await Kodlar("GetIrsaliyeTalepList?IrsType=2", "irsaliyeTalepleri"));
            // Durumu=0 selects A, so zero is a real filter value here.
            Assert.Equal("A", await Kodlar("GetIrsaliyeTalepList?Durumu=0", "irsaliyeTalepleri"));
            Assert.Equal("B", await Kodlar("GetIrsaliyeList?HareketTipId=2", "irsaliyeler"));
        }

        [Fact]
        public async Task KayitSatirEklerGuncellerSiler()
        {
            await GirisYap();
            // Headers and lines are inserted directly so the update calls below have existing ids.
            var talep = Ekle("IRSALIYETALEP", new { BELGEKODU = "A" });
            var irsaliye = Ekle("IRSALIYE", new { BELGEKODU = "A" });
            var t1 = Ekle("IRSALIYETALEPDETAY", new { IRSALIYETALEPID = talep, STOKID = 1, IRSALIYEMIKTARI = 1.0 });
            var t2 = Ekle("IRSALIYETALEPDETAY", new { IRSALIYETALEPID = talep, STOKID = 2 });
            var i1 = Ekle("IRSALIYEDETAY", new { IRSALIYEID = irsaliye, STOKID = 1, MIKTAR = 1.0 });
            var i2 = Ekle("IRSALIYEDETAY", new { IRSALIYEID = irsaliye, STOKID = 2 });

            // An existing ID with ISDELETE = 0 updates that line, ISDELETE = 1 removes it, and ID
            // = 0 adds a line. So t1 becomes 5, t2 goes, and stock 3 gets 7; the header code
            // changes to A2.
            await Gonder(HttpMethod.Post, "api/Irsaliye/IrsaliyeTalepEkleGuncelle", new
            {
                talep = new { ID = talep, BELGEKODU = "A2" },
                detay = new[] { new { ID = t1, STOKID = 1, IRSALIYEMIKTARI = 5.0, ISDELETE = 0 }, new { ID = t2, STOKID = 2, IRSALIYEMIKTARI = 0.0, ISDELETE = 1 }, new { ID = 0, STOKID = 3, IRSALIYEMIKTARI = 7.0, ISDELETE = 0 } }
            });
            // The same pattern for the IRSALIYE lines: i1 is updated, i2 is removed, and a line
            // for stock 3 is added.
            await Gonder(HttpMethod.Post, "api/Irsaliye/IrsaliyeEkleGuncelle", new
            {
                main = new { ID = irsaliye, BELGEKODU = "A2" },
                detay = new[] { new { ID = i1, STOKID = 1, MIKTAR = 5.0, ISDELETE = 0 }, new { ID = i2, STOKID = 2, MIKTAR = 0.0, ISDELETE = 1 }, new { ID = 0, STOKID = 3, MIKTAR = 7.0, ISDELETE = 0 } }
            });

            var td = (await Getir($"api/Irsaliye/GetIrsaliyeTalepDetayList?BelgeID={talep}"))["sonuc"]["irsaliyeTalepDetaylari"].AsArray();
            var id = (await Getir($"api/Irsaliye/GetIrsaliyeDetayList?BelgeID={irsaliye}"))["sonuc"]["irsaliyeDetaylari"].AsArray();
            // The remaining lines as stokid:quantity in response order, which gives "1:5,3:7" for
            // both documents.
            Assert.Equal("1:5,3:7", string.Join(",", td.Select(x => $"{x["stokid"]}:{x["irsaliyemiktari"]}")));
            Assert.Equal("1:5,3:7", string.Join(",", id.Select(x => $"{x["stokid"]}:{x["miktar"]}")));
            // The join on BELGEKODU gives one row only if both headers now carry A2, and each must
            // have CHANGEUSERID 1, the logged-in user.
            Assert.Equal(1, Db.ExecuteScalar<int>("SELECT count(*) FROM IRSALIYETALEP t JOIN IRSALIYE i ON i.BELGEKODU = t.BELGEKODU WHERE t.BELGEKODU = 'A2' AND t.CHANGEUSERID = 1 AND i.CHANGEUSERID = 1"));
        }
    }
}
