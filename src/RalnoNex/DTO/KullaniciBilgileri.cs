/*
 * Holds user profile fields; Id is a string, and DogumTarihi cannot be null.
 */
using System;

namespace RalnoNex.DTO
{
    public class KullaniciBilgileri
    {
        public string Id { get; set; }

        public string Isim { get; set; }

        public string SoyIsim { get; set; }

        public DateTime DogumTarihi { get; set; }

        public int Cinsiyet { get; set; }
    }
}
