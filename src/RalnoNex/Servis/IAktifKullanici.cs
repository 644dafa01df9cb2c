/*
 * Service contract extending IServis with read-only Id and Kullanici properties, both getter-only.
 */
using RalnoNex.Entities;
using Microsoft.EntityFrameworkCore;

namespace RalnoNex.Servis
{
    public interface IAktifKullanici : IServis
    {
        string Id { get; }
        Kullanici Kullanici { get; }
    }
}
