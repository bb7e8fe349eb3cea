/*
 * Carries one page's URL and its newly found addresses from a worker thread to OnGatherOnePage.
 */
using System.Collections;

namespace GatherNumber
{
    public class GatherOnePageEventArgs
    {
        public ArrayList Emails = null;
        public string Url;
        public SearchType enumSearchType = SearchType.Engine;
    }
}
