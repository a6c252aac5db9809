/*
 * Strongly typed ArrayList wrappers, one for entry modes and one for session entry modes, whose
 * read-only indexers cast each stored element back to its type.
 */
using System.Collections;

namespace Dalviria.Altalio
{
    public class CEntryModeList : System.Collections.ArrayList
    {
        public new CEntryMode this[int i]
        {
            get { return (CEntryMode)base[i]; }
        }
    }
    public class CSessionEntryModeList : System.Collections.ArrayList
    {
        public new CSessionEntryMode this[int i]
        {
            get { return (CSessionEntryMode)base[i]; }
        }
    }
}
