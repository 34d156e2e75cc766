/*
 * Collects a user ID and license key, checks them through the owning Form1, and records the
 * outcome for the caller to read with GetResultType after the dialog closes. The constructor
 * checks the values passed in, so a caller who cancels before pressing OK gets that first result.
 * Each OK press checks again, and only a Standard result saves the license and closes with
 * DialogResult.OK. Keys are kept raw, without hyphens or spaces, for checking and saving, and are
 * shown split into groups of eight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace ZalvoVia
{
    public partial class LicenseInputDialog : Form
    {
        //---------------------------------------------------------------
        // インスタンス変数
        //---------------------------------------------------------------
        private Form1.LicenseType _resultType;
        /// <summary>
        /// Prohibited user IDs that start with this prefix and end with the postfix below get the
        /// expired temporary license message instead of the banned license one.
        /// </summary>
        private const string _tempLicenseIdPrefix = "temp_zalvovia_license";
        private const string _tempLicenseIdPostfix = "@license.example";
        private Form1 _appForm;

        //---------------------------------------------------------------
        // コンストラクタ
        //---------------------------------------------------------------
        // curUser: 現在入力中のユーザー名
        // curKey: 現在入力中のライセンスキー（rawフォーマットを想定）
        public LicenseInputDialog(Form1 appForm, string curUser, string curKey, bool bAppStarting)
        {
            InitializeComponent();

            _appForm = appForm;

            // This first result stays the answer from GetResultType if the dialog is cancelled or
            // skipped before any OK press.
            _resultType = _appForm.CheckLicense(curUser, curKey);

            userIdTextBox.Text = curUser;
            keyTextBox.Text = getHyphenedLicenseKey(curKey);

            if (_resultType == Form1.LicenseType.Invalid)
            {
                // The banner is downloaded only when the passed-in license is Invalid.
                loadBanner();
            }

            if (bAppStarting)
            {
                cancelButton.Text = "スキップ";
            }
            else
            {
                cancelButton.Text = "キャンセル";
            }
        }

        // バナー画像を読み込む
        private void loadBanner()
        {
            // Any failure while downloading or decoding the image is swallowed, which leaves the
            // designer's banner image in place.
            try
            {
                WebClient wc = new WebClient();
                Stream bannerStream = wc.OpenRead(Form1._licenseBannerLinkUrl);
                Bitmap bannerBitmap = new Bitmap(bannerStream);
                bannerStream.Close();

                licenseBannerPanel.BackgroundImage = bannerBitmap;
            }
            catch (Exception)
            {
            }
        }

        private void LicenseInputDialog_Shown(object sender, EventArgs e)
        {
            var user = userIdTextBox.Text.Trim();
            var key = getRawLicenseKey(keyTextBox.Text);

            // Shown fires once the dialog is visible, so the prohibited warning appears over it.
            if (_resultType == Form1.LicenseType.Prohibited)
            {
                showProhibitedLicenseMsgDialog(user, key);
            }
        }

        private void licenseStoreLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Form1._licenseStoreLinkUrl);
        }

        // 押下
        private void okButton_Click(object sender, EventArgs e)
        {
            var user = userIdTextBox.Text.Trim();
            var key = getRawLicenseKey(keyTextBox.Text);

            var licenseType = _appForm.CheckLicense(user, key);
            // Blocks the UI thread for one second after the check, before any message appears.
            Thread.Sleep(1000);
            if (licenseType == Form1.LicenseType.Prohibited)
            {
                showProhibitedLicenseMsgDialog(user, key);
                // After a rejected entry the result becomes Try, and the dialog stays open for
                // another attempt or a cancel.
                _resultType = Form1.LicenseType.Try;
            }
            else if (licenseType == Form1.LicenseType.Standard)
            {
                MessageBox.Show("ライセンスを確認しました。", "認証成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.OK;
                _resultType = licenseType;

                _appForm.SaveLicense(user, key);

                this.Close();
            }
            else if (licenseType == Form1.LicenseType.Invalid)
            {
                MessageBox.Show("有効なライセンスではありません。\nユーザーID、ライセンスキーのどちらかまたは両方に間違いがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _resultType = Form1.LicenseType.Try;
            }
        }

        /// <summary>
        /// Meant to be read after ShowDialog returns.
        /// </summary>
        public Form1.LicenseType GetResultType()
        {
            return _resultType;
        }

        // 使用禁止のライセンスの場合に表示するメッセージを出す
        private void showProhibitedLicenseMsgDialog(string user, string key)
        {
            if (user.StartsWith(_tempLicenseIdPrefix) && user.EndsWith(_tempLicenseIdPostfix))
            {
                // 一時ライセンスの場合
                MessageBox.Show("次の一時ライセンスは有効期限が切れています。\n" +
                    "\n" +
                    $"ユーザーID　　: {user}\n" +
                    $"ライセンスキー: {getHyphenedLicenseKey(key)}\n" +
                    "\n" +
                    "ライセンス通知メールで通知されたライセンスを入力してご利用ください。\n",
                    "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("次のライセンスは使用禁止になっています。\n" +
                    "\n" +
                    $"ユーザーID　　: {user}\n" +
                    $"ライセンスキー: {getHyphenedLicenseKey(key)}\n" +
                    "\n" +
                    "使用禁止になった理由（ライセンスの漏洩など）についてはユーザーIDのメールアドレスに通知しております。\n" +
                    "使用禁止理由の通知メールが届いていない場合は、ライセンス通知メールに対処方法の記載がありますのでご参照ください。\n",
                    "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // ハイフン入りのキーをハイフンなしに変換
        private string getRawLicenseKey(string key)
        {
            key = key.Trim();
            key = key.Replace("-", "");
            // Only ASCII spaces are removed from inside the key; Trim above removes other
            // whitespace only at the ends.
            key = key.Replace(" ", "");

            return key;
        }

        // ハイフンなしのキーをハイフンありに変換
        private string getHyphenedLicenseKey(string key)
        {
            // Normalizing first means a key that is already hyphenated is regrouped the same way
            // as a raw one.
            key = getRawLicenseKey(key);

            int partLen = 8;
            var keyParts = new List<string>();
            // Cuts the key into groups of eight, with the last group holding the remainder. A
            // 20-character key becomes 8, 8 and 4 characters, joined as XXXXXXXX-XXXXXXXX-XXXX. An
            // empty key skips the loop and yields an empty string.
            for (int i = 0; i < key.Length; i += partLen)
            {
                int nextLen = Math.Min(partLen, key.Length - i);
                keyParts.Add(key.Substring(i, nextLen));
            }

            key = String.Join("-", keyParts);

            return key;
        }
    }
}
