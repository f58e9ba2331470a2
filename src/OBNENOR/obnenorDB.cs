/*
 * Declares obnenorDB, an internal class in OBNENOR that has no members.
 */
using System.Windows.Forms;
using VelveRen;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Linq.Expressions;
using System.Resources;
using VelveRen.Utilities;


namespace OBNENOR
{
    class obnenorDB
    {
    }
}
