/*
 * Tests that a real Form1 queries the configured licence endpoint, and that the licence dialog
 * reformats a key as it opens.
 */
using System.Windows.Forms;
using Xunit;

namespace ZalvoVia.Tests
{
    // ライセンスサーバーの代わり（stubs/license_server.py）と画面（Xvfb）が要る
    public class LicenseTests
    {
        [Fact]
        public void CheckLicenseAsksTheServer()
        {
            using (var form = new Form1())
            {
                // Expects the endpoint to answer Invalid for the first pair and Prohibited for the
                // second.
                Assert.Equal(Form1.LicenseType.Invalid, form.CheckLicense("someone@example.com", "ABCDEFGH12345678WXYZ"));
                Assert.Equal(Form1.LicenseType.Prohibited, form.CheckLicense("temp_zalvovia_license01@license.example", "ABCDEFGH12345678WXYZ"));
            }
        }

        [Theory]
        [InlineData("ABCDEFGH12345678WXYZ")]
        [InlineData(" ABCD-EFGH1234 5678-WXYZ ")]
        public void DialogShowsTheKeyIn8CharacterGroups(string key)
        {
            using (var form = new Form1())
            using (var dlg = new LicenseInputDialog(form, "someone@example.com", key, true))
            {
                // The plain key and the one with spaces and hyphens must both come out grouped as
                // 8-8-4 characters.
                Assert.Equal("ABCDEFGH-12345678-WXYZ", dlg.Controls["keyTextBox"].Text);
                // When the app is starting, the cancel button reads "スキップ".
                Assert.Equal("スキップ", dlg.Controls["cancelButton"].Text);
            }
        }
    }
}
