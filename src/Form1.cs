/*
 * Drives one MosaicCreater from the window and checks the licence. Each file or setting control
 * passes its value straight to the creator, then updatePreview redraws from whatever the creator
 * now holds. Mosaic creation runs on a worker thread while the settings panel is disabled and
 * timer1 polls progress on the UI thread. The constructor loads the saved user and key,
 * Form1_Shown sends them to the licence server, and any result other than Standard opens the input
 * dialog.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalvoVia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// CheckLicense parses the server's text reply against these member names, so renaming a
        /// member changes which replies are recognised.
        /// </summary>
        public enum LicenseType { Invalid, Prohibited, Standard, Try };

        //---------------------------------------------------------------
        // ライセンス
        //---------------------------------------------------------------
        public static string _licenseBannerLinkUrl = ConfigurationManager.AppSettings["LicenseBannerLinkUrl"];
        public static string _licenseStoreLinkUrl = ConfigurationManager.AppSettings["LicenseStoreLinkUrl"];
        private static string _licenseCheckUrl = ConfigurationManager.AppSettings["LicenseCheckUrl"];
        /// <summary>
        /// This file lives in the per-user application data folder, and SaveLicense creates its
        /// folder on first save.
        /// </summary>
        private static string _licenseFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZalvoVia", "license.txt");

        /// <summary>
        /// Stays Invalid until Form1_Shown gets an answer from the server.
        /// </summary>
        private LicenseType _licenseType = LicenseType.Invalid;
        private string _licenseUser = "";
        private string _licenseKey = "";

        private MosaicCreater _mosaicCreater = new MosaicCreater();

        public Form1()
        {
            InitializeComponent();

            mergeTypeComboBox.SelectedIndex = (int)MosaicCreater.MergeType.None;
            // Caps the output-size control at the creator's largest mosaic, overriding the 4000
            // set in the designer.
            outputSizeUpDown.Maximum = _mosaicCreater.GetMaxMosaicImgSize();

            // 保存済みのライセンス（1行目: ユーザーID, 2行目: ライセンスキー）
            if (File.Exists(_licenseFile))
            {
                string[] lines = File.ReadAllLines(_licenseFile);
                // A file with fewer than two lines leaves both fields empty, and the empty pair is
                // what the server is then asked about.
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
                // Trim drops trailing whitespace such as a newline, so a reply of "Standard" plus
                // a newline becomes LicenseType.Standard. A numeric reply such as "2" is not a
                // defined name, so it falls through to Invalid.
                string result = wc.DownloadString(_licenseCheckUrl + "?user=" + Uri.EscapeDataString(user) + "&key=" + Uri.EscapeDataString(key)).Trim();
                if (Enum.IsDefined(typeof(LicenseType), result))
                {
                    return (LicenseType)Enum.Parse(typeof(LicenseType), result);
                }
            }
            catch (Exception)
            {
            }
            // A network error, an exception or an unknown reply all end here.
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
                // The dialog's result replaces the type even when the user skips or closes it.
                _licenseType = dlg.GetResultType();
            }

            // Try, Prohibited and Invalid all get the trial suffix in the title.
            Text = (_licenseType == LicenseType.Standard) ? "ZalvoVia" : "ZalvoVia (試用版)";
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Runs synchronously on the UI thread once the window has first appeared.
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

        //---------------------------------------------------------------
        // モザイク
        //---------------------------------------------------------------
        // モザイクがあればモザイク、なければグリッド付きのターゲット画像を表示
        private void updatePreview()
        {
            Bitmap mosaicImg = _mosaicCreater.GetMosaicImage();
            // A finished mosaic takes precedence over the gridded target.
            previewPictureBox.Image = (mosaicImg != null) ? mosaicImg : _mosaicCreater.GetTargetImgWithGrid();

            Size cellNum = _mosaicCreater.GetRealCellNum();
            cellNumLabel.Text = $"{cellNum.Width} x {cellNum.Height}";
            srcNumLabel.Text = $"素材画像: {_mosaicCreater.GetSrcImgNum()} 枚";
        }

        private void targetButton_Click(object sender, EventArgs e)
        {
            if (openTargetFileDialog.ShowDialog(this) != DialogResult.OK) return;

            _mosaicCreater.SetTargetImgFile(openTargetFileDialog.FileName);
            updatePreview();
        }

        private void cellNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            _mosaicCreater.SetCellNum((int)cellNumUpDown.Value);
            updatePreview();
        }

        private void srcButton_Click(object sender, EventArgs e)
        {
            if (openSrcFileDialog.ShowDialog(this) != DialogResult.OK) return;

            _mosaicCreater.SetSrcImg(openSrcFileDialog.FileNames);
            updatePreview();
        }

        private void addSrcButton_Click(object sender, EventArgs e)
        {
            if (openSrcFileDialog.ShowDialog(this) != DialogResult.OK) return;

            _mosaicCreater.AddSrcImg(openSrcFileDialog.FileNames);
            updatePreview();
        }

        // モザイク作成前は設定のみ、作成後は作り直さずにマージし直す
        private void merge_Changed(object sender, EventArgs e)
        {
            // The cast relies on the combo box items (none, colour, image) being in the same order
            // as the MergeType members.
            MosaicCreater.MergeType type = (MosaicCreater.MergeType)mergeTypeComboBox.SelectedIndex;
            if (_mosaicCreater.GetMosaicImage() == null)
            {
                _mosaicCreater.SetMerge(type, mergeLevelTrackBar.Value);
            }
            else
            {
                _mosaicCreater.UpdateMerge(type, mergeLevelTrackBar.Value);
                updatePreview();
            }
        }

        private async void createButton_Click(object sender, EventArgs e)
        {
            // The worker thread uses the same creator, so settings cannot change while a mosaic is
            // being made.
            settingPanel.Enabled = false;
            // 作成中に破棄されるモザイク画像は表示しない
            previewPictureBox.Image = _mosaicCreater.GetTargetImgWithGrid();
            timer1.Start();

            // CreateMosaic runs on the thread pool, and the await resumes on the UI thread, so the
            // controls below can be touched safely.
            await Task.Run(() => _mosaicCreater.CreateMosaic());

            timer1.Stop();
            // One last poll after stopping, so the bar and label show the final state rather than
            // the last timer tick.
            timer1_Tick(null, null);
            settingPanel.Enabled = true;
            updatePreview();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            double rate = 0;
            string msg = "";
            _mosaicCreater.GetProgress(ref rate, ref msg);

            // With the bar's default maximum of 100, a rate of 0.37 sets the value to 37.
            progressBar1.Value = (int)(rate * progressBar1.Maximum);
            statusLabel.Text = msg;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (_mosaicCreater.GetMosaicImage() == null) return;
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK) return;

            ImageFormat format = ImageFormat.Png;
            // Only .jpg and .bmp change the format; any other extension, in any case, is saved as
            // PNG.
            string ext = Path.GetExtension(saveFileDialog1.FileName).ToLower();
            if (ext == ".jpg") format = ImageFormat.Jpeg;
            if (ext == ".bmp") format = ImageFormat.Bmp;

            // Only the resized copy is disposed after saving; the creator keeps its own mosaic.
            using (Bitmap img = _mosaicCreater.GetResizedMosaicImage(_mosaicCreater.GetFitSize((int)outputSizeUpDown.Value)))
            {
                img.Save(saveFileDialog1.FileName, format);
            }
        }
    }
}
