using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZalvoVia
{
    public partial class Form1 : Form
    {
        public enum LicenseType { Invalid, Prohibited, Standard, Try };

        //---------------------------------------------------------------
        // ライセンス
        //---------------------------------------------------------------
        public static string _licenseBannerLinkUrl = ConfigurationManager.AppSettings["LicenseBannerLinkUrl"];
        public static string _licenseStoreLinkUrl = ConfigurationManager.AppSettings["LicenseStoreLinkUrl"];
        private static string _licenseCheckUrl = ConfigurationManager.AppSettings["LicenseCheckUrl"];
        private static string _licenseFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZalvoVia", "license.txt");

        private LicenseType _licenseType = LicenseType.Invalid;
        private string _licenseUser = "";
        private string _licenseKey = "";

        public Form1()
        {
            InitializeComponent();

            // 保存済みのライセンス（1行目: ユーザーID, 2行目: ライセンスキー）
            if (File.Exists(_licenseFile))
            {
                string[] lines = File.ReadAllLines(_licenseFile);
                if (lines.Length >= 2)
                {
                    _licenseUser = lines[0];
                    _licenseKey = lines[1];
                }
            }
        }

        // ライセンスサーバーに問い合わせる。応答は LicenseType の名前、読めなければ Invalid
        public LicenseType CheckLicense(string user, string key)
        {
            try
            {
                WebClient wc = new WebClient();
                string result = wc.DownloadString(_licenseCheckUrl + "?user=" + Uri.EscapeDataString(user) + "&key=" + Uri.EscapeDataString(key)).Trim();
                if (Enum.IsDefined(typeof(LicenseType), result))
                {
                    return (LicenseType)Enum.Parse(typeof(LicenseType), result);
                }
            }
            catch (Exception)
            {
            }
            return LicenseType.Invalid;
        }

        // ユーザーごとのアプリケーションデータに保存し、次回起動時に読み込む
        public void SaveLicense(string user, string key)
        {
            _licenseUser = user;
            _licenseKey = key;

            Directory.CreateDirectory(Path.GetDirectoryName(_licenseFile));
            File.WriteAllLines(_licenseFile, new string[] { user, key });
        }

        private void showLicenseInputDialog(bool bAppStarting)
        {
            using (LicenseInputDialog dlg = new LicenseInputDialog(this, _licenseUser, _licenseKey, bAppStarting))
            {
                dlg.ShowDialog(this);
                _licenseType = dlg.GetResultType();
            }

            Text = (_licenseType == LicenseType.Standard) ? "ZalvoVia" : "ZalvoVia (試用版)";
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            _licenseType = CheckLicense(_licenseUser, _licenseKey);
            if (_licenseType != LicenseType.Standard)
            {
                showLicenseInputDialog(true);
            }
        }

        private void licenseMenuItem_Click(object sender, EventArgs e)
        {
            showLicenseInputDialog(false);
        }
    }
}
