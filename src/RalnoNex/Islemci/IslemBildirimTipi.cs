/*
 * Declares a plain enum with exactly four named members, Basarili through Hata.
 */
namespace RalnoNex.Islemci
{
    public enum IslemBildirimTipi
    {
        Basarili, Bilgi, Uyari, Hata,
    }
}
