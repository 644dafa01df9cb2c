using System.Data;

namespace RalnoNex.Servis
{
    public class SevkiyatServis : ServisTemel
    {
        public SevkiyatServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
