namespace RalnoNex.Servis
{
    /// <summary>
    /// Marker for the classes that the start registers scoped, one instance per request.
    /// </summary>
    public interface IServis
    {
    }
}
