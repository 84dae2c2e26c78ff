/*
 * Checks that TextTable.Load returns a header row followed by German and English columns.
 */
using Xunit;

namespace Sandwichanker.Tests
{
    public class TextTableTests
    {
        [Fact]
        public void LoadsGermanAndEnglish()
        {
            string[][] str = TextTable.Load();

            Assert.Equal(new[] { "Nr", "Deutsch", "English" }, str[0]);
            Assert.True(str.Length > 669);
            // Column 1 holds German and column 2 holds English, indexed by textField values.
            Assert.Equal("OK", str[(int)textField.frmAboutbtnOK][1]);
            Assert.NotEqual("", str[(int)textField.frmSettingsThis][2]);
            Assert.NotEqual(str[(int)textField.frmSettingsThis][1], str[(int)textField.frmSettingsThis][2]);
        }
    }
}
