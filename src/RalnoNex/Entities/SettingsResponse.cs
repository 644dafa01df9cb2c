/*
 * Setting row like Settings but without PARAMETRE; VALUE is always text.
 */
namespace RalnoNex.Entities
{
    public class SettingsResponse
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public string VALUE { get; set; }

    }
}
