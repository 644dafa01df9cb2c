using System.Data;

namespace RalnoNex.Servis
{
    public class SiparisServis : ServisTemel
    {
        public SiparisServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
