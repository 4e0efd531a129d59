// Stand-in for the commercial Janus GridEX grid: Janus.Data's collection base, which the grid's
// column collection derives from (the Commons code enumerates columns through it).
using System.Collections;
using System.Collections.Generic;

namespace Janus.Data
{
    public abstract class JanusCollectionBase : IEnumerable
    {
        internal readonly List<object> List = new List<object>();

        public int Count { get { return List.Count; } }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a copy, so the loop body may change the collection.
            return new List<object>(List).GetEnumerator();
        }
    }
}
