/*
 * Pairs a Secret string with a TimeSpan for token options.
 */
using System;

namespace RalnoNex.DTO
{
    public class JwtSecenekleri
    {
        public string Secret { get; set; }
        public TimeSpan HatirlamaSuresi { get; set; }

    }
}
