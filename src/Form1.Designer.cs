namespace ZalvoVia
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingPanel = new System.Windows.Forms.Panel();
			this.targetButton = new System.Windows.Forms.Button();
			this.cellNumTitleLabel = new System.Windows.Forms.Label();
			this.cellNumUpDown = new System.Windows.Forms.NumericUpDown();
			this.cellNumLabel = new System.Windows.Forms.Label();
			this.srcButton = new System.Windows.Forms.Button();
			this.addSrcButton = new System.Windows.Forms.Button();
			this.srcNumLabel = new System.Windows.Forms.Label();
			this.mergeTitleLabel = new System.Windows.Forms.Label();
			this.mergeTypeComboBox = new System.Windows.Forms.ComboBox();
			this.mergeLevelTrackBar = new System.Windows.Forms.TrackBar();
			this.createButton = new System.Windows.Forms.Button();
			this.outputSizeTitleLabel = new System.Windows.Forms.Label();
			this.outputSizeUpDown = new System.Windows.Forms.NumericUpDown();
			this.saveButton = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			this.previewPictureBox = new System.Windows.Forms.PictureBox();
			this.openTargetFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.openSrcFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.settingPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cellNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mergeLevelTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.outputSizeUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(784, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licenseMenuItem});
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Size = new System.Drawing.Size(56, 20);
			this.helpMenuItem.Text = "ヘルプ";
			// 
			// licenseMenuItem
			// 
			this.licenseMenuItem.Name = "licenseMenuItem";
			this.licenseMenuItem.Size = new System.Drawing.Size(160, 22);
			this.licenseMenuItem.Text = "ライセンス入力...";
			this.licenseMenuItem.Click += new System.EventHandler(this.licenseMenuItem_Click);
			// 
			// settingPanel
			// 
			this.settingPanel.Controls.Add(this.saveButton);
			this.settingPanel.Controls.Add(this.outputSizeUpDown);
			this.settingPanel.Controls.Add(this.outputSizeTitleLabel);
			this.settingPanel.Controls.Add(this.createButton);
			this.settingPanel.Controls.Add(this.mergeLevelTrackBar);
			this.settingPanel.Controls.Add(this.mergeTypeComboBox);
			this.settingPanel.Controls.Add(this.mergeTitleLabel);
			this.settingPanel.Controls.Add(this.srcNumLabel);
			this.settingPanel.Controls.Add(this.addSrcButton);
			this.settingPanel.Controls.Add(this.srcButton);
			this.settingPanel.Controls.Add(this.cellNumLabel);
			this.settingPanel.Controls.Add(this.cellNumUpDown);
			this.settingPanel.Controls.Add(this.cellNumTitleLabel);
			this.settingPanel.Controls.Add(this.targetButton);
			this.settingPanel.Location = new System.Drawing.Point(0, 27);
			this.settingPanel.Name = "settingPanel";
			this.settingPanel.Size = new System.Drawing.Size(220, 420);
			this.settingPanel.TabIndex = 1;
			// 
			// targetButton
			// 
			this.targetButton.Location = new System.Drawing.Point(12, 9);
			this.targetButton.Name = "targetButton";
			this.targetButton.Size = new System.Drawing.Size(196, 28);
			this.targetButton.TabIndex = 0;
			this.targetButton.Text = "ターゲット画像...";
			this.targetButton.UseVisualStyleBackColor = true;
			this.targetButton.Click += new System.EventHandler(this.targetButton_Click);
			// 
			// cellNumTitleLabel
			// 
			this.cellNumTitleLabel.AutoSize = true;
			this.cellNumTitleLabel.Location = new System.Drawing.Point(12, 48);
			this.cellNumTitleLabel.Name = "cellNumTitleLabel";
			this.cellNumTitleLabel.Size = new System.Drawing.Size(24, 12);
			this.cellNumTitleLabel.TabIndex = 1;
			this.cellNumTitleLabel.Text = "セル数";
			// 
			// cellNumUpDown
			// 
			this.cellNumUpDown.Location = new System.Drawing.Point(72, 45);
			this.cellNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.cellNumUpDown.Name = "cellNumUpDown";
			this.cellNumUpDown.Size = new System.Drawing.Size(60, 19);
			this.cellNumUpDown.TabIndex = 2;
			this.cellNumUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.cellNumUpDown.ValueChanged += new System.EventHandler(this.cellNumUpDown_ValueChanged);
			// 
			// cellNumLabel
			// 
			this.cellNumLabel.AutoSize = true;
			this.cellNumLabel.Location = new System.Drawing.Point(140, 48);
			this.cellNumLabel.Name = "cellNumLabel";
			this.cellNumLabel.Size = new System.Drawing.Size(36, 12);
			this.cellNumLabel.TabIndex = 3;
			this.cellNumLabel.Text = "0 x 0";
			// 
			// srcButton
			// 
			this.srcButton.Location = new System.Drawing.Point(12, 77);
			this.srcButton.Name = "srcButton";
			this.srcButton.Size = new System.Drawing.Size(196, 28);
			this.srcButton.TabIndex = 4;
			this.srcButton.Text = "素材画像...";
			this.srcButton.UseVisualStyleBackColor = true;
			this.srcButton.Click += new System.EventHandler(this.srcButton_Click);
			// 
			// addSrcButton
			// 
			this.addSrcButton.Location = new System.Drawing.Point(12, 109);
			this.addSrcButton.Name = "addSrcButton";
			this.addSrcButton.Size = new System.Drawing.Size(196, 28);
			this.addSrcButton.TabIndex = 5;
			this.addSrcButton.Text = "素材画像を追加...";
			this.addSrcButton.UseVisualStyleBackColor = true;
			this.addSrcButton.Click += new System.EventHandler(this.addSrcButton_Click);
			// 
			// srcNumLabel
			// 
			this.srcNumLabel.AutoSize = true;
			this.srcNumLabel.Location = new System.Drawing.Point(12, 144);
			this.srcNumLabel.Name = "srcNumLabel";
			this.srcNumLabel.Size = new System.Drawing.Size(60, 12);
			this.srcNumLabel.TabIndex = 6;
			this.srcNumLabel.Text = "素材画像: 0 枚";
			// 
			// mergeTitleLabel
			// 
			this.mergeTitleLabel.AutoSize = true;
			this.mergeTitleLabel.Location = new System.Drawing.Point(12, 174);
			this.mergeTitleLabel.Name = "mergeTitleLabel";
			this.mergeTitleLabel.Size = new System.Drawing.Size(24, 12);
			this.mergeTitleLabel.TabIndex = 7;
			this.mergeTitleLabel.Text = "マージ";
			// 
			// mergeTypeComboBox
			// 
			this.mergeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mergeTypeComboBox.FormattingEnabled = true;
			this.mergeTypeComboBox.Items.AddRange(new object[] {
            "なし",
            "カラー",
            "画像"});
			this.mergeTypeComboBox.Location = new System.Drawing.Point(72, 171);
			this.mergeTypeComboBox.Name = "mergeTypeComboBox";
			this.mergeTypeComboBox.Size = new System.Drawing.Size(136, 20);
			this.mergeTypeComboBox.TabIndex = 8;
			this.mergeTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.merge_Changed);
			// 
			// mergeLevelTrackBar
			// 
			this.mergeLevelTrackBar.Location = new System.Drawing.Point(12, 199);
			this.mergeLevelTrackBar.Maximum = 100;
			this.mergeLevelTrackBar.Name = "mergeLevelTrackBar";
			this.mergeLevelTrackBar.Size = new System.Drawing.Size(196, 45);
			this.mergeLevelTrackBar.TabIndex = 9;
			this.mergeLevelTrackBar.TickFrequency = 10;
			this.mergeLevelTrackBar.Value = 25;
			this.mergeLevelTrackBar.ValueChanged += new System.EventHandler(this.merge_Changed);
			// 
			// createButton
			// 
			this.createButton.Location = new System.Drawing.Point(12, 252);
			this.createButton.Name = "createButton";
			this.createButton.Size = new System.Drawing.Size(196, 36);
			this.createButton.TabIndex = 10;
			this.createButton.Text = "モザイク作成";
			this.createButton.UseVisualStyleBackColor = true;
			this.createButton.Click += new System.EventHandler(this.createButton_Click);
			// 
			// outputSizeTitleLabel
			// 
			this.outputSizeTitleLabel.AutoSize = true;
			this.outputSizeTitleLabel.Location = new System.Drawing.Point(12, 307);
			this.outputSizeTitleLabel.Name = "outputSizeTitleLabel";
			this.outputSizeTitleLabel.Size = new System.Drawing.Size(36, 12);
			this.outputSizeTitleLabel.TabIndex = 11;
			this.outputSizeTitleLabel.Text = "出力サイズ";
			// 
			// outputSizeUpDown
			// 
			this.outputSizeUpDown.Location = new System.Drawing.Point(84, 304);
			this.outputSizeUpDown.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
			this.outputSizeUpDown.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.outputSizeUpDown.Name = "outputSizeUpDown";
			this.outputSizeUpDown.Size = new System.Drawing.Size(72, 19);
			this.outputSizeUpDown.TabIndex = 12;
			this.outputSizeUpDown.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(12, 334);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(196, 28);
			this.saveButton.TabIndex = 13;
			this.saveButton.Text = "保存...";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 455);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(196, 20);
			this.progressBar1.TabIndex = 2;
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.Location = new System.Drawing.Point(12, 482);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 12);
			this.statusLabel.TabIndex = 3;
			// 
			// previewPictureBox
			// 
			this.previewPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.previewPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.previewPictureBox.Location = new System.Drawing.Point(224, 36);
			this.previewPictureBox.Name = "previewPictureBox";
			this.previewPictureBox.Size = new System.Drawing.Size(548, 513);
			this.previewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.previewPictureBox.TabIndex = 4;
			this.previewPictureBox.TabStop = false;
			// 
			// openTargetFileDialog
			// 
			this.openTargetFileDialog.Filter = "画像ファイル|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
			// 
			// openSrcFileDialog
			// 
			this.openSrcFileDialog.Filter = "画像ファイル|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
			this.openSrcFileDialog.Multiselect = true;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "PNG|*.png|JPEG|*.jpg|BMP|*.bmp";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Controls.Add(this.previewPictureBox);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.settingPanel);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "ZalvoVia";
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.settingPanel.ResumeLayout(false);
			this.settingPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cellNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mergeLevelTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.outputSizeUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseMenuItem;
        private System.Windows.Forms.Panel settingPanel;
        private System.Windows.Forms.Button targetButton;
        private System.Windows.Forms.Label cellNumTitleLabel;
        private System.Windows.Forms.NumericUpDown cellNumUpDown;
        private System.Windows.Forms.Label cellNumLabel;
        private System.Windows.Forms.Button srcButton;
        private System.Windows.Forms.Button addSrcButton;
        private System.Windows.Forms.Label srcNumLabel;
        private System.Windows.Forms.Label mergeTitleLabel;
        private System.Windows.Forms.ComboBox mergeTypeComboBox;
        private System.Windows.Forms.TrackBar mergeLevelTrackBar;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.Label outputSizeTitleLabel;
        private System.Windows.Forms.NumericUpDown outputSizeUpDown;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.OpenFileDialog openTargetFileDialog;
        private System.Windows.Forms.OpenFileDialog openSrcFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timer1;
    }
}
