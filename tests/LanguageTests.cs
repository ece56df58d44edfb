/*
 * Checks that choosing a display language through lmMultiLanguage retitles form controls and
 * resource messages, and that an unsupported name is refused. The language lives in the shared
 * lmConfig singleton, so the theory restores it and reloads the dictionary afterwards.
 */
using System.Windows.Forms;
using renbeRen;
using renbeRen.solvaTor;
using renleTec;
using Xunit;

namespace renbeRen.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData("English", "Music Start", "Connect")]
        [InlineData("Chinese", "音乐起始音量", "联机")]
        public void LanguageSetsFormTextsAndMessages(string language, string volumeText, string connectText)
        {
            string before = lmConfig.GetInstance().defaultLanguage;
            try
            {
                string error;
                Assert.True(lmMultiLanguage.SetDefaultLanguage(language, out error), error);
                lmMultiLanguage.LoadDict();
                var form = new FormSystem();
                // Captured before LoadLanguage; the later assertion expects this label to keep its
                // own text, so LoadLanguage leaves it alone.
                Control noEntry = form.Controls.Find("labelCurrDeviceMode", true)[0];
                string noEntryText = noEntry.Text;

                Assert.True(lmMultiLanguage.LoadLanguage(form, out error), error);

                Assert.Equal(language, lmConfig.GetInstance().defaultLanguage);
                Assert.Equal(volumeText, form.Controls.Find("lblMusicStartVolume", true)[0].Text);
                Assert.Equal(noEntryText, noEntry.Text);
                Assert.Equal(connectText, lmResource.GetInstance()._strDict[lmResource.BtnConnectText]);
            }
            finally
            {
                // Restoring and reloading here keeps later tests on the earlier language even when
                // an assertion fails.
                lmConfig.GetInstance().defaultLanguage = before;
                lmMultiLanguage.LoadDict();
            }
        }

        [Fact]
        public void UnknownLanguageIsRefusedAndNotStored()
        {
            string before = lmConfig.GetInstance().defaultLanguage;
            string error;

            Assert.False(lmMultiLanguage.SetDefaultLanguage("French", out error));

            Assert.NotEmpty(error);
            // The refusal leaves the stored language as it was.
            Assert.Equal(before, lmConfig.GetInstance().defaultLanguage);
        }
    }
}
