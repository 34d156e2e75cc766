namespace ZalvoVia
{
    partial class LicenseInputDialog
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseInputDialog));
			this.userIdTextBox = new System.Windows.Forms.TextBox();
			this.userIdLabel = new System.Windows.Forms.Label();
			this.keyLabel = new System.Windows.Forms.Label();
			this.keyTextBox = new System.Windows.Forms.TextBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.licenseStoreLink = new System.Windows.Forms.LinkLabel();
			this.licenseMsgTextBox = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.licenseBannerPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// userIdTextBox
			// 
			this.userIdTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.userIdTextBox.Location = new System.Drawing.Point(31, 121);
			this.userIdTextBox.Name = "userIdTextBox";
			this.userIdTextBox.Size = new System.Drawing.Size(497, 23);
			this.userIdTextBox.TabIndex = 1;
			// 
			// userIdLabel
			// 
			this.userIdLabel.AutoSize = true;
			this.userIdLabel.Location = new System.Drawing.Point(19, 106);
			this.userIdLabel.Name = "userIdLabel";
			this.userIdLabel.Size = new System.Drawing.Size(56, 12);
			this.userIdLabel.TabIndex = 2;
			this.userIdLabel.Text = "ユーザーID";
			// 
			// keyLabel
			// 
			this.keyLabel.AutoSize = true;
			this.keyLabel.Location = new System.Drawing.Point(19, 152);
			this.keyLabel.Name = "keyLabel";
			this.keyLabel.Size = new System.Drawing.Size(70, 12);
			this.keyLabel.TabIndex = 4;
			this.keyLabel.Text = "ライセンスキー";
			// 
			// keyTextBox
			// 
			this.keyTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.keyTextBox.Location = new System.Drawing.Point(31, 167);
			this.keyTextBox.Name = "keyTextBox";
			this.keyTextBox.Size = new System.Drawing.Size(497, 23);
			this.keyTextBox.TabIndex = 3;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(326, 313);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(98, 33);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "スキップ";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(430, 313);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(98, 33);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// licenseStoreLink
			// 
			this.licenseStoreLink.AutoSize = true;
			this.licenseStoreLink.Location = new System.Drawing.Point(29, 323);
			this.licenseStoreLink.Name = "licenseStoreLink";
			this.licenseStoreLink.Size = new System.Drawing.Size(184, 12);
			this.licenseStoreLink.TabIndex = 7;
			this.licenseStoreLink.TabStop = true;
			this.licenseStoreLink.Text = "ZalvoVia ライセンス購入サイト";
			this.licenseStoreLink.Click += new System.EventHandler(this.licenseStoreLink_Click);
			// 
			// licenseMsgTextBox
			// 
			this.licenseMsgTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.licenseMsgTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.licenseMsgTextBox.Location = new System.Drawing.Point(99, 42);
			this.licenseMsgTextBox.Multiline = true;
			this.licenseMsgTextBox.Name = "licenseMsgTextBox";
			this.licenseMsgTextBox.Size = new System.Drawing.Size(272, 18);
			this.licenseMsgTextBox.TabIndex = 8;
			this.licenseMsgTextBox.Text = "ライセンスをご購入済みの場合は入力してください。";
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel1.Location = new System.Drawing.Point(21, 13);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(72, 70);
			this.panel1.TabIndex = 10;
			// 
			// licenseBannerPanel
			// 
			this.licenseBannerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("licenseBannerPanel.BackgroundImage")));
			this.licenseBannerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.licenseBannerPanel.Location = new System.Drawing.Point(28, 215);
			this.licenseBannerPanel.Name = "licenseBannerPanel";
			this.licenseBannerPanel.Size = new System.Drawing.Size(500, 80);
			this.licenseBannerPanel.TabIndex = 11;
			// 
			// LicenseInputDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(553, 359);
			this.ControlBox = false;
			this.Controls.Add(this.licenseBannerPanel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.licenseMsgTextBox);
			this.Controls.Add(this.licenseStoreLink);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.keyLabel);
			this.Controls.Add(this.keyTextBox);
			this.Controls.Add(this.userIdLabel);
			this.Controls.Add(this.userIdTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LicenseInputDialog";
			this.Text = "ZalvoVia ライセンス入力";
			this.Shown += new System.EventHandler(this.LicenseInputDialog_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox userIdTextBox;
        private System.Windows.Forms.Label userIdLabel;
        private System.Windows.Forms.Label keyLabel;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.LinkLabel licenseStoreLink;
        private System.Windows.Forms.TextBox licenseMsgTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel licenseBannerPanel;
    }
}
