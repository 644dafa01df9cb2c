/*
 * Carries one settings value: the license number, as a string.
 */
using System.Net.Http;

namespace RalnoNex.DTO
{
    public class Ayarlar
    {
        public string LisansNumarasi { get; set; }
    }
}
