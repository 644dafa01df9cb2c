/*
 * Carries one text field, MESAJ, as the whole MiktarKontrol result.
 */
namespace RalnoNex.Entities
{
    public class MiktarKontrolResult
    {
        public string MESAJ { get; set; }
    }

}
