/*
 * Exposes a Bearer-protected api/Genel set of actions; most forward query or form parameters to
 * the unit of work's GenelServis through the inherited IslemYap helper and return its IslemSonucu.
 * The exception is LisansKontrol. It checks that a calling device fits within a licensed device
 * count and then registers the device through a stored procedure on the injected connection. That
 * count comes either from a locally configured, doubly Base64-encoded license key or, when no key
 * is set, from a SOAP license service queried per machine serial. Values under the Ayarlar
 * configuration section drive that choice.
 */
using RalnoNex.Entities;
using RalnoNex.Islemci;
using RalnoNex.Servis;
using Dapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace RalnoNex.Controllers
{
    /// <summary>
    /// Every action needs a Bearer token unless it is marked AllowAnonymous, and the [controller]
    /// token makes the route prefix api/Genel.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    [Authorize(AuthenticationSchemes = "Bearer")]
    public class GenelController : RalnoNexControllerTemel
    {
        /// <summary>
        /// Read only by LisansKontrol, where the Ayarlar section supplies the license number, the
        /// optional key and the service address.
        /// </summary>
        IConfiguration _config;
        /// <summary>
        /// Used only by LisansKontrol to run the device registration stored procedure directly with
        /// Dapper, outside GenelServis.
        /// </summary>
        IDbConnection _connection;
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        /// <summary>
        /// The unit of work is handed to the base controller, and the actions reach services
        /// through the inherited _u.
        /// </summary>
        public GenelController(UnitOfWork u, IConfiguration config, IDbConnection connection) : base(u)
        {
            _config = config;
            _connection = connection;
        }
        [HttpGet("GetDepoList")]
        public async Task<IslemSonucu<Depolar>> GetDepoList(int userID, bool? isRapor)
        {
            // isRapor is nullable, so leaving it out of the query string passes null rather than
            // false to the service.
            var result = await IslemYap<Depolar>(() => _u.GenelServis.GetDepoList(userID, isRapor));

            return result;
        }

        [HttpGet("GetFiyatTipList")]
        public async Task<IslemSonucu<FiyatTipleri>> GetFiyatTipList(string alisSatis, string gecerliFiyat)
        {
            var result = await IslemYap(() => _u.GenelServis.GetFiyatTipList(alisSatis, gecerliFiyat));

            return result;
        }

        [HttpGet("GetMaliyetFiyati")]
        public async Task<IslemSonucu<MaliyetFiyati>> GetMaliyetFiyati(int stokId, int isKdvDahil)
        {
            var result = await IslemYap(() => _u.GenelServis.GetMaliyetFiyati(stokId, isKdvDahil));

            return result;
        }

        [HttpGet("GetMalToplamaNedenleri")]
        public async Task<IslemSonucu<List<MalToplamaNedeni>>> GetMalToplamaNedenleri()
        {
            var result = await IslemYap(() => _u.GenelServis.GetMalToplamaNedenleri());

            return result;
        }

        [HttpGet("YetkiKontrol")]
        public async Task<IslemSonucu<Yetki>> YetkiKontrol(string formAdi)
        {
            var result = await IslemYap(() => _u.GenelServis.YetkiKontrol(formAdi));

            return result;
        }

        [HttpGet("AllYetki")]
        public async Task<IslemSonucu<List<Yetki>>> AllYetki()
        {
            var result = await IslemYap(() => _u.GenelServis.AllYetki());

            return result;
        }

        [HttpGet("Navigation")]
        public async Task<IslemSonucu<NavigationResponse>> Navigation(Enums.NavigationType navigationType, string tableName, string whereCondition, int currentId)
        {
            // tableName and whereCondition are passed unchanged to the service together with the
            // current record id.
            var result = await IslemYap(() => _u.GenelServis.Navigation(navigationType, tableName, whereCondition, currentId));

            return result;
        }

        [HttpGet("GetPrintList")]
        public async Task<IslemSonucu<PrintListResult>> GetPrintList(string formAdi)
        {
            var result = await IslemYap(() => _u.GenelServis.GetPrintList(formAdi));

            return result;
        }

        /// <summary>
        /// Although this is a POST, ApiController binds these simple-type parameters from the query
        /// string, not the body.
        /// </summary>
        [HttpPost("Print")]
        public async Task<IslemSonucu> Print(int depoId, int belgeId, string procedures, string dosyaAdi)
        {
            var result = await IslemYap(() => _u.GenelServis.Print(depoId, belgeId, procedures, dosyaAdi));

            return result;
        }

        [HttpGet("GetPrintPdf")]
        public async Task<IActionResult> GetPrintPdf(int belgeId, int tip)
        {
            // Bypasses IslemYap, so the service's IActionResult is returned as is and any
            // exception from the service propagates out of the action.
            var result = await _u.GenelServis.GetPrintPdf(belgeId, tip);

            return result;
        }

        /// <summary>
        /// Pings a public host with a 2000 ms timeout. Only an IPStatus.Success reply yields true,
        /// and any exception, such as a failed name lookup, is swallowed and yields false.
        /// </summary>
        private bool InternetVar()
        {
            Ping p = new Ping();
            try
            {
                PingReply reply = p.Send("www.google.com", 2000);
                if (reply.Status == IPStatus.Success)
                    return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Turns the text's UTF-8 bytes into standard Base64; for example "ab" becomes "YWI=".
        /// </summary>
        public static string encode(string text)
        {
            byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(text);
            string encodedText =
                Convert.ToBase64String(textBytes);
            return encodedText;
        }

        /// <summary>
        /// Reverses encode. Convert.FromBase64String throws FormatException on input that is not
        /// valid Base64.
        /// </summary>
        public static string decode(string text)
        {
            byte[] encodedBytes = Convert.FromBase64String(text);
            string decodedText =
                System.Text.Encoding.UTF8.GetString(encodedBytes);
            return decodedText;
        }

        /// <summary>
        /// Returns Ok("OK") after registering or refreshing the device, or BadRequest with a
        /// Turkish message naming the failure. Like the rest of the controller, it still requires a
        /// Bearer token.
        /// </summary>
        [HttpGet("LisansKontrol")]
        public IActionResult LisansKontrol(string Imei, string CihazAdi, string AppVersion)
        {
            string[] serilist = new string[1];

            try
            {
                // Gets this machine's serial numbers, whose null or empty entries are skipped in
                // both branches below; a failure here ends the request before any license check.
                serilist = _u.GenelServis.GenerateSeriNos();
            }
            catch (Exception ex)
            {
                return BadRequest("Seri No Alımında Hata : " + ex.Message);
            }

            string LisansNo = _config.GetSection("Ayarlar").GetSection("LisansNumarasi").Value;
            IActionResult sonuc;

            string serinolar = "";
            string LK = "";
            // A missing LisansKey value becomes an empty string through ??, which selects the
            // remote license service branch below.
            if (_config.GetSection("Ayarlar").GetSection("LisansKey") != null)
            {
                LK = _config.GetSection("Ayarlar").GetSection("LisansKey").Value ?? "";
            }

            if (LK != "")
            {
                // The key is Base64 applied twice, so it is decoded twice. The plain text holds
                // '#'-separated fields: the license number, one machine serial and the permitted
                // device count.
                var got = decode(LK);
                got = decode(got);
                var parca = got.Split('#');
                // parca[0] always exists because Split returns at least one element; missing later
                // fields throw inside the try below and surface as "Hata Oluştu".
                if (parca[0] != LisansNo)
                {
                    return BadRequest("Lisans Key Hatalı.!");
                }
                try
                {
                    bool lsnull = false;
                    // The key is accepted only if its serial equals one of this machine's
                    // non-empty serials, which ties the key to that machine.
                    foreach (var s in serilist)
                    {
                        if (s != null && s != "")
                        {
                            if (s == parca[1])
                            {
                                lsnull = true;
                                break;
                            }
                        }
                    }

                    if (lsnull == false)
                    {
                        return BadRequest("Seri No Hatalı.! Bu Pcde Oriondan Lisans Alındığından Emin Olunuz.!");
                    }

                    // A non-numeric count throws here and is caught by the outer catch. A count of
                    // zero or less skips registration and falls through to the "no user
                    // definition" response.
                    var ks = Convert.ToInt32(parca[2]);

                    try
                    {
                        if (ks > 0)
                        {
                            var Cihazlar = _u.GenelServis.GetLisansCihazBilgileri();
                            // Finds the caller among the registered devices by exact IMEI.
                            var cihazVarMi = Cihazlar.Where(m => m.IMEI == Imei).FirstOrDefault();
                            if (cihazVarMi != null)
                            {
                                // A device that is already registered passes while the registered
                                // total does not exceed the limit, but a new one also needs room
                                // for itself, hence Count + 1 below. With a limit of 5 and 5
                                // devices registered, a known IMEI is accepted (5 > 5 is false)
                                // while a new IMEI is rejected (6 > 5).
                                if (Cihazlar.Count > ks)
                                {
                                    sonuc = BadRequest("Kullanıcı Sayısı Aşılıyor");
                                    return sonuc;
                                }
                                else
                                {
                                    var _dynamicParameters = new DynamicParameters();
                                    _dynamicParameters.Add("@IMEI", Imei);
                                    _dynamicParameters.Add("@CIHAZADI", CihazAdi);

                                    // @VERSIYON is added only for a non-empty version, so
                                    // otherwise the procedure receives no version parameter at
                                    // all.
                                    if (AppVersion != null && AppVersion.Length > 0)
                                    {
                                        _dynamicParameters.Add("@VERSIYON", AppVersion);
                                    }

                                    // Runs synchronously on the injected connection; Dapper opens
                                    // a closed connection for the call and closes it again.
                                    _connection.Execute("SP_ELTERMINALI_MOBILE_USERS_INSERT_UPDATE", _dynamicParameters, commandType: CommandType.StoredProcedure);

                                    return Ok("OK");
                                }
                            }
                            else
                            {
                                // A new device counts itself, so the limit must leave one free
                                // slot.
                                if (Cihazlar.Count + 1 > ks)
                                {
                                    sonuc = BadRequest("Kullanıcı Sayısı Aşılıyor");
                                    return sonuc;
                                }
                                var _dynamicParameters = new DynamicParameters();
                                _dynamicParameters.Add("@IMEI", Imei);
                                _dynamicParameters.Add("@CIHAZADI", CihazAdi);

                                if (AppVersion != null && AppVersion.Length > 0)
                                {
                                    _dynamicParameters.Add("@VERSIYON", AppVersion);
                                }

                                _connection.Execute("SP_ELTERMINALI_MOBILE_USERS_INSERT_UPDATE", _dynamicParameters, commandType: CommandType.StoredProcedure);

                                return Ok("OK");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return BadRequest("İç Hata : " + ex.Message);
                    }

                    // Reached only when the decoded count is zero or less, since every other path
                    // has already returned.
                    sonuc = BadRequest("Lisansa Kullanıcı Tanımı Yapılmamış.! SeriNo : " + serinolar);
                }
                catch (Exception ex)
                {
                    sonuc = BadRequest("Hata Oluştu : " + ex.Message);
                }
            }
            else
            {
                // Without a local key, the limit comes from the SOAP license service at the
                // configured address, which is queried with the license number and each machine
                // serial in turn.
                BasicHttpBinding binding = new BasicHttpBinding();
                EndpointAddress address = new EndpointAddress(_config["Ayarlar:LisansServisAdresi"]);

                try
                {
                    foreach (var serial in serilist)
                    {
                        if (serial != null && serial != "")
                        {
                            serinolar = serinolar + serial + "#";
                            // A new client is built for each serial, and .Result below blocks the
                            // request thread until the SOAP reply arrives.
                            var ps = new LisansService.WebLisansServiceSoapClient(binding, address);

                            var resultTask = ps.ElTerminaliKullaniciSayisiKontrolAsync(LisansNo, serial, "<LICENSE_SERVICE_PASSWORD>");

                            int i = 0;
                            try
                            {
                                try
                                {
                                    // The reply is text: a number is the permitted device count,
                                    // and anything else is treated as an error message and
                                    // returned verbatim as a BadRequest.
                                    i = Convert.ToInt32(resultTask.Result.Body.ElTerminaliKullaniciSayisiKontrolResult);
                                }
                                catch
                                {
                                    sonuc = BadRequest(resultTask.Result.Body.ElTerminaliKullaniciSayisiKontrolResult);
                                    return sonuc;
                                }
                                // A count of zero or less moves on to the next serial. Any
                                // positive count ends the request under the same limit rules as
                                // the key branch.
                                if (i > 0)
                                {
                                    var Cihazlar = _u.GenelServis.GetLisansCihazBilgileri();
                                    var cihazVarMi = Cihazlar.Where(m => m.IMEI == Imei).FirstOrDefault();
                                    if (cihazVarMi != null)
                                    {
                                        if (Cihazlar.Count > i)
                                        {
                                            sonuc = BadRequest("Kullanıcı Sayısı Aşılıyor");
                                            return sonuc;
                                        }
                                        else
                                        {
                                            var _dynamicParameters = new DynamicParameters();
                                            _dynamicParameters.Add("@IMEI", Imei);
                                            _dynamicParameters.Add("@CIHAZADI", CihazAdi);

                                            if (AppVersion != null && AppVersion.Length > 0)
                                            {
                                                _dynamicParameters.Add("@VERSIYON", AppVersion);
                                            }

                                            _connection.Execute("SP_ELTERMINALI_MOBILE_USERS_INSERT_UPDATE", _dynamicParameters, commandType: CommandType.StoredProcedure);

                                            return Ok("OK");
                                        }
                                    }
                                    else
                                    {
                                        if (Cihazlar.Count + 1 > i)
                                        {
                                            sonuc = BadRequest("Kullanıcı Sayısı Aşılıyor");
                                            return sonuc;
                                        }
                                        var _dynamicParameters = new DynamicParameters();
                                        _dynamicParameters.Add("@IMEI", Imei);
                                        _dynamicParameters.Add("@CIHAZADI", CihazAdi);

                                        if (AppVersion != null && AppVersion.Length > 0)
                                        {
                                            _dynamicParameters.Add("@VERSIYON", AppVersion);
                                        }

                                        _connection.Execute("SP_ELTERMINALI_MOBILE_USERS_INSERT_UPDATE", _dynamicParameters, commandType: CommandType.StoredProcedure);

                                        return Ok("OK");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                return BadRequest("İç Hata : " + ex.Message);
                            }
                        }
                    }
                    // Reached when no serial yields a positive count; serinolar lists the queried
                    // serials, each followed by '#'.
                    sonuc = BadRequest("Lisansa Kullanıcı Tanımı Yapılmamış.! SeriNo : " + serinolar);
                }
                catch (Exception ex)
                {
                    sonuc = BadRequest("Hata Oluştu : " + ex.Message);
                }
            }

            // At this point sonuc holds one of the fall-through BadRequest results set above.
            return sonuc;
        }

        [HttpGet("LogKayitlari")]
        public async Task<IslemSonucu<List<Log>>> LogKayitlari(int formId, DateTime ilkTarih)
        {
            var result = await IslemYap(() => _u.GenelServis.LogKayitlari(formId, ilkTarih));

            return result;
        }

        [HttpGet("SettingsList")]
        public async Task<IslemSonucu<List<Settings>>> SettingsList(int recordcount, int id, string name)
        {
            var result = await IslemYap(() => _u.GenelServis.SettingsList(recordcount, id, name));

            return result;
        }

        [HttpGet("UserSettingsList")]
        public async Task<IslemSonucu<List<Settings>>> UserSettingsList(int recordcount, int id, int userid, int settingsid, string name)
        {
            var result = await IslemYap(() => _u.GenelServis.UserSettingsList(recordcount, id, userid, settingsid, name));

            return result;
        }

        [HttpPost("UserList")]
        public async Task<IslemSonucu<List<User>>> UserList([FromForm] string usercode, [FromForm] string password)
        {
            // With [FromForm], the code and password travel in the form body rather than the query
            // string.
            var result = await IslemYap(() => _u.GenelServis.UserList(usercode, password));

            return result;
        }

        [AllowAnonymous]
        [HttpGet("ApiVersion")]
        public string ApiVersion()
        {
            // A fixed version string is reported to clients, and AllowAnonymous lets them read it
            // without a token.
            string version = "V1.20.7";

            return version;
        }

        [HttpGet("UserElTerminaliSettings")]
        public async Task<IslemSonucu<List<UserElTerminaliSettings>>> UserElTerminaliSettings(int userId)
        {
            var result = await IslemYap(() => _u.GenelServis.UserElTerminaliSettings(userId));

            return result;
        }
    }
}
