using System.Data;

namespace RalnoNex.Servis
{
    public class GenelServis : ServisTemel
    {
        public GenelServis(IDbConnection db, IAktifKullanici aktifKullanici) : base(db, aktifKullanici)
        {
        }
    }
}
