using System.Data;

namespace RalnoNex.Servis
{
    public class StokServis : ServisTemel
    {
        public StokServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
