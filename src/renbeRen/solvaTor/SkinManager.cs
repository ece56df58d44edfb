/*
 * Defines the colour themes used to draw controls and the gradient value type that holds their
 * colours. SkinManager hands out one shared theme, built on first access, and GetSkinTheme always
 * builds the blue theme, so the default theme is defined but never picked there. The blue theme
 * assigns its colours in InitSkinTheme, while the default theme assigns them in its constructor.
 * Most gradients run from a solid colour to the same colour at zero alpha, and each carries arrays
 * of factors and positions.
 */
using System.Drawing;

namespace renbeRen.solvaTor
{
    public class SkinManager
    {
        /// <summary>
        /// Cached theme: null until CurrentSkin is first read, then reused for every later read.
        /// </summary>
        private static SkinTheme _currentSkin;

        public static SkinTheme CurrentSkin
        {
            get
            {
                if (_currentSkin == null)
                {
                    _currentSkin = GetSkinTheme();
                }
                return _currentSkin;
            }
        }

        /// <summary>
        /// This is the only point that picks a theme, so changing the type it returns changes the
        /// theme for every caller of CurrentSkin, as long as the change is in place before the
        /// first read.
        /// </summary>
        private static SkinTheme GetSkinTheme()
        {
            return new SkinThemeBlueSea();

        }
    }

    /// <summary>
    /// Blue theme whose values are assigned in InitSkinTheme rather than in the constructor, so
    /// until that method runs its properties hold whatever the base type gives them.
    /// </summary>
    class SkinThemeBlueSea : SkinTheme
    {
        public SkinThemeBlueSea()
        {
        }
        public override void InitSkinTheme()
        {
            this.ThemeStyle = EnumTheme.BlueSea;

            this.ThemeName = "面朝大海，春暖花开";               //主题名称

            this.BackGroundImageEnable = false;                   //是否启用背景图片
            this.BackGroundImageOpacity = 0.8F;                   //背景图片不透明度

            this.BaseColor = Color.FromArgb(238, 247, 252);      //基色

            this.BorderColor = Color.FromArgb(65, 157, 212);      //控件边框颜色
            this.InnerBorderColor = Color.FromArgb(196, 214, 230); //控件内边框颜色
            this.OuterBorderColor = Color.FromArgb(30, 111, 201); //控件外边框颜色

            // In every gradient here the factor and position arrays have equal lengths (seven each
            // in this one); the positions rise from 0 to 1, but the factors need not be in order.
            this.DefaultControlColor = new GradientColor(
                Color.FromArgb(248, 245, 251), Color.FromArgb(227, 226, 227),
                new float[] { 0.0f, 0.15f, 0.05f, 0.2f, 0.6f, 0.8f, 0.85f },
                new float[] { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 0.9f, 1f });     //控件默认背景色
            this.HeightLightControlColor = new GradientColor(
                Color.FromArgb(1, 185, 246), Color.FromArgb(31, 112, 202),
                new float[] { 0.0f, 0.7f, 1.5f }, new float[] { 0.0f, 0.6f, 1f }); //控件高亮背景色
            this.FocusedControlColor = new GradientColor(
                Color.FromArgb(30, 111, 201), Color.FromArgb(60, 206, 238),
                new float[] { 0.2f, 0.6f, 0.8f, 0.4f, 0.2f },
                new float[] { 0.0f, 0.3f, 0.6f, 0.8f, 1f });                  //控件获取焦点背景色

            this.UselessColor = Color.FromArgb(159, 159, 159);            //无效化的颜色

            // Four-argument FromArgb takes alpha first, so the caption starts at alpha 240 and
            // ends at alpha 1, fading almost fully transparent.
            this.CaptionColor = new GradientColor(
                Color.FromArgb(240, 0, 151, 230), Color.FromArgb(1, 30, 111, 201),
                new float[] { 0.0f, 0.15f, 0.05f, 0.2f, 0.6f, 0.8f, 0.85f },
                new float[] { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 0.9f, 1f });          //控制盒标头渐变
            this.ThemeColor = Color.FromArgb(255, 255, 255);                    //控制盒标头文字颜色
            this.CaptionFontColor = Color.FromArgb(31, 31, 31);         //用于大标题

            // The end colour repeats the start RGB at alpha 0, so the button fades to transparent
            // in the same hue; the highlight, pressed and close-box gradients below follow the
            // same pattern.
            this.ControlBoxDefaultColor = new GradientColor(
                Color.FromArgb(110, 195, 226), Color.FromArgb(0, 110, 195, 226),
                new float[] { 0.0f, 0.1f, 0.7f, 1.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });     //控制盒按钮默认颜色
            this.ControlBoxHeightLightColor = new GradientColor(
                Color.FromArgb(40, 183, 236), Color.FromArgb(0, 40, 183, 236),
                new float[] { 0.0f, 0.1f, 0.7f, 1.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //控制盒按钮高亮颜色
            // Pressed gradients reuse the shared positions, but their factors fall back to 0 at
            // the end, whereas the default and highlight factors reach 1.
            this.ControlBoxPressedColor = new GradientColor(
                Color.FromArgb(33, 154, 202), Color.FromArgb(0, 33, 154, 202),
                new float[] { 0.0f, 0.7f, 0.2f, 0.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //控制盒按钮点击颜色

            this.CloseBoxHeightLightColor = new GradientColor(
                Color.FromArgb(219, 85, 55), Color.FromArgb(0, 219, 85, 55),
                new float[] { 0.0f, 0.1f, 0.7f, 1.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //关闭按钮高亮颜色
            this.CloseBoxPressedColor = new GradientColor(
                Color.FromArgb(167, 78, 58), Color.FromArgb(0, 167, 78, 58),
                new float[] { 0.0f, 0.7f, 0.2f, 0.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //关闭按钮点击颜色

            this.ControlBoxFlagColor = Color.White;              //控制盒旗帜色（小加号，小减号）
        }

    }

    /// <summary>
    /// Default theme that sets every value in its constructor and passes null factor and position
    /// arrays for the three control colours; GradientColor turns those into empty arrays.
    /// </summary>
    class SkinThemeDefault : SkinTheme
    {
        public SkinThemeDefault()
        {
            this.ThemeColor = Color.FromArgb(238, 247, 252);                    //控制盒标头文字颜色
            this.BackGroundImageEnable = false;                          //是否启用背景图片
            this.BackGroundImageOpacity = 0.8F;                         //背景图片不透明度

            this.BaseColor = Color.FromArgb(238, 247, 252);//基色

            this.BorderColor = Color.FromArgb(182, 168, 192);//控件边框颜色
            this.InnerBorderColor = Color.FromArgb(232, 218, 222);//控件内边框颜色
            this.OuterBorderColor = Color.FromArgb(44, 182, 240);//控件外边框颜色

            this.DefaultControlColor = new GradientColor
                (Color.FromArgb(246, 247, 250), Color.FromArgb(204, 214, 223), null, null);//控件默认背景色
            // The highlight starts at alpha 140 and ends opaque in the same blue, so it goes from
            // partly transparent to solid.
            this.HeightLightControlColor = new GradientColor
                (Color.FromArgb(140, 67, 165, 220), Color.FromArgb(67, 165, 220), null, null);//控件高亮背景色
            this.FocusedControlColor = new GradientColor
                (Color.FromArgb(67, 165, 220), Color.FromArgb(39, 88, 142), null, null);//控件获取焦点背景色

            this.UselessColor = Color.FromArgb(159, 159, 159);            //无效化的颜色

            //控制盒标头渐变

            this.CaptionColor = new GradientColor(Color.FromArgb(220, 74, 181, 237), Color.FromArgb(1, 19, 174, 233),
                new float[] { 0.0f, 0.15f, 0.05f, 0.2f, 0.6f, 0.8f, 1f },
                new float[] { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 0.9f, 1f });



            this.CaptionFontColor = Color.FromArgb(25, 5, 255);         //用于大标题
            this.CaptionFontColor = Color.Black;
            this.ControlBoxDefaultColor = new GradientColor(Color.FromArgb(110, 195, 226), Color.FromArgb(0, 110, 195, 226),
            new float[] { 0.0f, 0.1f, 0.7f, 1.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });     //控制盒按钮默认颜色
            this.ControlBoxHeightLightColor = new GradientColor(Color.FromArgb(40, 183, 236), Color.FromArgb(0, 40, 183, 236),
                new float[] { 0.0f, 0.1f, 0.7f, 1.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //控制盒按钮高亮颜色
            this.ControlBoxPressedColor = new GradientColor(Color.FromArgb(33, 154, 202), Color.FromArgb(0, 33, 154, 202),
                new float[] { 0.0f, 0.7f, 0.2f, 0.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //控制盒按钮点击颜色

            this.CloseBoxHeightLightColor = new GradientColor(Color.FromArgb(219, 85, 55), Color.FromArgb(0, 219, 85, 55),
                new float[] { 0.0f, 0.1f, 0.7f, 1.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //关闭按钮高亮颜色
            this.CloseBoxPressedColor = new GradientColor(Color.FromArgb(167, 78, 58), Color.FromArgb(0, 167, 78, 58),
                new float[] { 0.0f, 0.7f, 0.2f, 0.0f }, new float[] { 0.0f, 0.3f, 0.6f, 1.0f });    //关闭按钮点击颜色

            this.ControlBoxFlagColor = Color.White;              //控制盒旗帜色（小加号，小减号）
        }
    }


    /// <summary>
    /// Plain pair of colours, with no factor or position arrays.
    /// </summary>
    class LinearColor
    {
        public Color First;
        public Color Second;

        public LinearColor(Color color1, Color color2)
        {
            First = color1;
            Second = color2;
        }
    }

    /// <summary>
    /// Value type, yet a copy keeps references to the same Factors and Positions arrays, so
    /// changing an element through one copy shows in every copy.
    /// </summary>
    public struct GradientColor
    {
        public Color First;
        public Color Second;
        public float[] Factors;
        public float[] Positions;

        public GradientColor(Color color1, Color color2, float[] factors, float[] positions)
            : this()
        {
            First = color1;
            Second = color2;
            // A null array becomes an empty one, so readers can check Length without a null test;
            // a non-null array is stored as given, not copied.
            Factors = factors == null ? new float[0] : factors;
            Positions = positions == null ? new float[0] : positions;
        }
    }
}
