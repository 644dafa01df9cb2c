using System.Data;

namespace RalnoNex.Servis
{
    public class SevkiyatKabulServis : ServisTemel
    {
        public SevkiyatKabulServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
