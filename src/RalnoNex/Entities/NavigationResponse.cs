/*
 * Pairs a record ID with RECORDCOUNT, both ints that read 0 when unset.
 */
namespace RalnoNex.Entities
{
    public class NavigationResponse
    {
        public int ID { get; set; }
        public int RECORDCOUNT { get; set; }
    }
}
