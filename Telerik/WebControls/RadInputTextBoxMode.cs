/*
 * Declares a two-value public enum, SingleLine as 0 and MultiLine as 1, for text box modes.
 */
#region Usings
using System.Web.UI;
using System.ComponentModel.Design;

using Telerik.WebControls.Design;
#endregion

namespace Telerik.WebControls
{
    #region Enums
    public enum RadInputTextBoxMode
    {
        SingleLine = 0,
        MultiLine = 1
    }
    #endregion
}
