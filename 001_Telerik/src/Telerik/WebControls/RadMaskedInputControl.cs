using Telerik.WebControls.RadInputUtils;

namespace Telerik.WebControls
{
    /// <summary>
    /// Base of the masked inputs: owns the writing of the client object.
    /// </summary>
    public abstract class RadMaskedInputControl : RadControl
    {
    }
}
