/*
 * Forwards a name to Infragistics.WebUI.WebDataInput.SR.GetString through a public nested static
 * class whose members are hidden from property grids and IntelliSense.
 */
using System.ComponentModel;

namespace Infragistics.WebUI.WebDataInput {
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public static class DesignerProxy {
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public static class SR {
            [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
            public static string GetString( string name )
            {
                return Infragistics.WebUI.WebDataInput.SR.GetString( name );
            }
        }
    }
}
