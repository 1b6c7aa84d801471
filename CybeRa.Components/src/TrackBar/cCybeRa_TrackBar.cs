using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CybeRa.Components.TrackBar
{
    /// <summary>
    /// Border style.
    /// </summary>
    public enum MACBorderStyle { None, Dashed, Dotted, Inset, Outset, Solid, Adjust, Bump, Etched, Flat, Raised, RaisedInner, RaisedOuter, Sunken, SunkenInner, SunkenOuter };

    /// <summary>
    /// delegate which allows the TrackBar to react to value changes.
    /// </summary>
    public delegate void ValueChangedHandler(object sender, decimal value);

    /// <summary>
    /// The TrackBar style
    /// </summary>
    public enum eTrackBarStyle
    {
            /// <summary>
            /// The TrackBar will have NO color effects.
            /// </summary>
        NORMAL,
            /// <summary>
            /// The TrackBar will have color effects with red-color in middle.
            /// </summary>
        CENTERED,
            /// <summary>
            /// The TrackBar will have color effects with defined colors.
            /// </summary>
        DEFINED_COLORS ,
            /// <summary>
            /// The trackBar will limit the value.
            /// </summary>
        LIMITS,
        Simple = NORMAL,
        Centered = CENTERED,
        MACTrackBar = DEFINED_COLORS,
        movingMarkerAtValueStart = LIMITS
    }

}
