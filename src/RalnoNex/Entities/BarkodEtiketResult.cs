/*
 * Wraps a list of BarkodEtiketItem rows under the one property barkodEtiketList.
 */
using System.Collections.Generic;

namespace RalnoNex.Entities
{
    public class BarkodEtiketResult
    {
        public List<BarkodEtiketItem> barkodEtiketList { get; set; }
    }
}
