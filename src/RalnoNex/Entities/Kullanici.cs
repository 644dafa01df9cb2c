/*
 * User account row with a string ID, code, password, description and bool ADMIN and AKTIF flags.
 */
namespace RalnoNex.Entities
{
    public class Kullanici
    {
        public string ID { get; set; }
        public string USERCODE { get; set; }
        public string PASSWORD { get; set; }
        public string DESCRIPTION { get; set; }
        public bool ADMIN { get; set; }
        public bool AKTIF { get; set; }
    }
}
