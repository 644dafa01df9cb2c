/*
 * Service contract extending IServis with one void method, Gonder, taking telefon and mesaj
 * strings.
 */
namespace RalnoNex.Servis
{
    public interface ISmsServis : IServis
    {
        void Gonder(string telefon, string mesaj);
    }
}
