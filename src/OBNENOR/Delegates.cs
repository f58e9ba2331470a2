/*
 * Declares a parameterless delegate type returning nothing, for use as a callback.
 */
using System.Windows.Forms;

namespace OBNENOR
{
    public delegate void DelegateCloseSplash();
}
