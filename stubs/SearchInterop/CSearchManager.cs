// Stand-in for the Windows Search interop assembly (Microsoft.Search.Interop): Windows Search is a service
// of the operating system that does not run here, so asking for a catalog reports the service as unavailable
// through a COMException, as the real interop does when the service is stopped.
using System.Runtime.InteropServices;

namespace Microsoft.Search.Interop
{
    public class CSearchManager
    {
        /// <summary>
        ///   Always fails: the Windows Search service is not available on this machine.
        /// </summary>
        public ISearchCatalogManager GetCatalog(string catalogName)
        {
            throw new COMException("The Windows Search service is not available.", unchecked((int)0x80040D03));
        }
    }

    public interface ISearchCatalogManager
    {
        ISearchQueryHelper GetQueryHelper();
    }

    public interface ISearchQueryHelper
    {
        int QueryMaxResults { set; }

        string QuerySelectColumns { set; }

        string QuerySorting { set; }

        string ConnectionString { get; }

        string GenerateSQLFromUserQuery(string query);
    }
}
