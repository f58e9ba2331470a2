/*
 * Declares an empty internal class with no members or behavior.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace OBNENOR
{
    class VS_Optimize_General_ProductElement
    {
    }
}
