using System.Reflection;
using System.Windows.Forms;
using renbeRen;
using renbeRen.solvaTor;
using Xunit;

namespace renbeRen.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void CaptionCloseButtonClosesTheMainWindow()
        {
            var form = new FormMain();
            form.Show();
            var caption = (lmCaption)form.Controls.Find("caption", true)[0];
            var close = (Button)typeof(lmCaption).GetField("btnClose", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caption);

            close.PerformClick();

            Assert.True(form.IsDisposed);
        }
    }
}
