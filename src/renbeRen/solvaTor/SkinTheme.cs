/*
 * Holds the named colours, gradients and background settings of a UI theme. Their setters are
 * protected, so only the class itself or a subclass can assign them. The constructor calls the
 * virtual InitSkinTheme, so a subclass fills the values by overriding it. The base version assigns
 * nothing and leaves every property at its default.
 */
using System.Drawing;

namespace renbeRen.solvaTor
{
    public enum EnumTheme
    {
        Default,
        BlueSea
    }

    /// <summary>
    /// Colours of a theme; the constructor runs InitSkinTheme, where a theme may assign them.
    /// </summary>
    public class SkinTheme
    {
        public SkinTheme()
        {
            // InitSkinTheme is virtual and called from here, so an override runs before the body
            // of a subclass constructor; anything it sets must not depend on work done in that
            // body.
            this.InitSkinTheme();
        }

        public virtual void InitSkinTheme()
        {
        }

        public EnumTheme ThemeStyle { get; protected set; }
        public string ThemeName { get; protected set; }
        public bool BackGroundImageEnable { get; protected set; }
        public float BackGroundImageOpacity { get; protected set; }

        public Color BaseColor { get; protected set; }
        public Color BorderColor { get; protected set; }
        public Color InnerBorderColor { get; protected set; }
        public Color OuterBorderColor { get; protected set; }
        public Color UselessColor { get; protected set; }
        public Color ThemeColor { get; protected set; }
        public Color CaptionFontColor { get; protected set; }
        public Color ControlBoxFlagColor { get; protected set; }

        public GradientColor DefaultControlColor { get; protected set; }
        public GradientColor HeightLightControlColor { get; protected set; }
        public GradientColor FocusedControlColor { get; protected set; }
        public GradientColor CaptionColor { get; protected set; }
        public GradientColor ControlBoxDefaultColor { get; protected set; }
        public GradientColor ControlBoxHeightLightColor { get; protected set; }
        public GradientColor ControlBoxPressedColor { get; protected set; }
        public GradientColor CloseBoxHeightLightColor { get; protected set; }
        public GradientColor CloseBoxPressedColor { get; protected set; }
    }
}
