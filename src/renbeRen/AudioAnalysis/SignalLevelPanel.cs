/*
 * Draws two horizontal peak meters whose bar length is linear in dB, from
 * SignalLevel.MinLevel_16Bit (empty) up to 0 dB (full), with red fill at or above -0.1 dB.
 * Readings are ignored until AllowUpdateLevel is called. DonotUpdateLevel turns updates off, drops
 * both levels to the floor and makes both rows show "--".
 */
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Peak level meters in dBFS: the top row left (measurement), the bottom row right (reference).
    /// </summary>
    public class SignalLevelPanel : UserControl
    {
        private const int BarWidth = 260;
        private const int BarHeight = 14;
        /// <summary>
        /// Top pixel of each row; index 0 is the left channel and index 1 the right, matching
        /// levels.
        /// </summary>
        private static readonly int[] RowY = { 8, 51 };
        private static Brush levelBrush = new SolidBrush(Color.FromArgb(0, 192, 0));
        private static Brush overBrush = new SolidBrush(Color.FromArgb(224, 0, 0));
        private static Brush backBrush = new SolidBrush(Color.FromArgb(64, 64, 64));
        private static Font levelFont = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);

        private float[] levels = { SignalLevel.MinLevel_16Bit, SignalLevel.MinLevel_16Bit };
        private bool isUpdate = false;

        public SignalLevelPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public void UpdateLevel(float leftDb, float rightDb)
        {
            // Readings that arrive while updates are off are dropped, so a stopped meter stays at
            // the floor.
            if (!isUpdate) return;

            levels[0] = leftDb;
            levels[1] = rightDb;
            Invalidate();
        }

        public void DonotUpdateLevel()
        {
            isUpdate = false;
            levels[0] = SignalLevel.MinLevel_16Bit;
            levels[1] = SignalLevel.MinLevel_16Bit;
            Invalidate();
        }

        public void AllowUpdateLevel()
        {
            isUpdate = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float min = SignalLevel.MinLevel_16Bit;

            for (int ch = 0; ch < levels.Length; ch++)
            {
                Rectangle bar = new Rectangle(0, RowY[ch], BarWidth, BarHeight);
                g.FillRectangle(backBrush, bar);

                float db = levels[ch];
                // A level at or below the floor draws no fill, only the grey back and border.
                if (isUpdate && db > min)
                {
                    // Maps the range from min to 0 dB onto 0..1 and needs min to be negative; if
                    // min were -96, a level of -48 dB gives (-48 + 96) / 96 = 0.5, a half bar.
                    // Levels above 0 dB are clamped to a full bar.
                    float ratio = (db - min) / -min;
                    if (ratio > 1f) ratio = 1f;
                    g.FillRectangle(db >= -0.1f ? overBrush : levelBrush, 0, RowY[ch], BarWidth * ratio, BarHeight);
                }
                g.DrawRectangle(Pens.Gray, bar);

                string text = isUpdate ? string.Format("{0:0.0}dB", db) : "--";
                g.DrawString(text, levelFont, Brushes.Black, BarWidth + 6, RowY[ch]);
            }
        }
    }
}
