using System.Data;

namespace RalnoNex.Servis
{
    public class SatisServis : ServisTemel
    {
        public SatisServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
