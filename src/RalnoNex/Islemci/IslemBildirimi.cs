/*
 * A message paired with an IslemBildirimTipi kind, the item that IslemServis collects in
 * Bildirimler.
 */
namespace RalnoNex.Islemci
{
    public class IslemBildirimi
    {
        public IslemBildirimi(IslemBildirimTipi bildirimTipi, string mesaj)
        {
            Tip = bildirimTipi;
            Mesaj = mesaj;
        }

        /// <summary>
        /// Leaves Tip at the enum's default value, the member with value 0, whatever kind that is.
        /// </summary>
        public IslemBildirimi(string mesaj)
        {
            Mesaj = mesaj;
        }
        public IslemBildirimTipi Tip { get; set; }
        public string Mesaj { get; set; }
    }
}
