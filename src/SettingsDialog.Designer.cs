namespace RSSFeed
{
    partial class SettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.btnSave = new System.Windows.Forms.Button();
            this.feedDelayNum = new System.Windows.Forms.NumericUpDown();
            this.feedUrl = new System.Windows.Forms.TextBox();
            this.labFeedRefresh = new System.Windows.Forms.Label();
            this.pre = new System.Windows.Forms.TextBox();
            this.labPrefix = new System.Windows.Forms.Label();
            this.labUserDefinedFeed = new System.Windows.Forms.Label();
            this.labTextRefresh = new System.Windows.Forms.Label();
            this.textDelayNum = new System.Windows.Forms.NumericUpDown();
            this.cbFeedList = new System.Windows.Forms.ComboBox();
            this.cbUserDefinedFeed = new System.Windows.Forms.CheckBox();
            this.labOpenFeed = new System.Windows.Forms.Label();
            this.panelOpen = new System.Windows.Forms.Panel();
            this.openFeedInfo = new System.Windows.Forms.Label();
            this.panelUser = new System.Windows.Forms.Panel();
            this.labSec = new System.Windows.Forms.Label();
            this.labMin = new System.Windows.Forms.Label();
            this.cbUseDescription = new System.Windows.Forms.CheckBox();
            this.cbRandom = new System.Windows.Forms.CheckBox();
            this.labMoreInfo = new System.Windows.Forms.Label();
            this.labLink = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.feedDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDelayNum)).BeginInit();
            this.panelOpen.SuspendLayout();
            this.panelUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(6, 180);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // feedDelayNum
            // 
            this.feedDelayNum.Location = new System.Drawing.Point(112, 54);
            this.feedDelayNum.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.feedDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.feedDelayNum.Name = "feedDelayNum";
            this.feedDelayNum.Size = new System.Drawing.Size(65, 20);
            this.feedDelayNum.TabIndex = 1;
            this.feedDelayNum.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // feedUrl
            // 
            this.feedUrl.Location = new System.Drawing.Point(108, 5);
            this.feedUrl.Name = "feedUrl";
            this.feedUrl.Size = new System.Drawing.Size(217, 20);
            this.feedUrl.TabIndex = 2;
            // 
            // labFeedRefresh
            // 
            this.labFeedRefresh.AutoSize = true;
            this.labFeedRefresh.Location = new System.Drawing.Point(8, 57);
            this.labFeedRefresh.Name = "labFeedRefresh";
            this.labFeedRefresh.Size = new System.Drawing.Size(97, 13);
            this.labFeedRefresh.TabIndex = 3;
            this.labFeedRefresh.Text = "Feed Refresh Time";
            // 
            // pre
            // 
            this.pre.Location = new System.Drawing.Point(64, 29);
            this.pre.Name = "pre";
            this.pre.Size = new System.Drawing.Size(131, 20);
            this.pre.TabIndex = 4;
            // 
            // labPrefix
            // 
            this.labPrefix.AutoSize = true;
            this.labPrefix.Location = new System.Drawing.Point(8, 32);
            this.labPrefix.Name = "labPrefix";
            this.labPrefix.Size = new System.Drawing.Size(53, 13);
            this.labPrefix.TabIndex = 5;
            this.labPrefix.Text = "Prefix text";
            // 
            // labUserDefinedFeed
            // 
            this.labUserDefinedFeed.AutoSize = true;
            this.labUserDefinedFeed.Location = new System.Drawing.Point(8, 9);
            this.labUserDefinedFeed.Name = "labUserDefinedFeed";
            this.labUserDefinedFeed.Size = new System.Drawing.Size(96, 13);
            this.labUserDefinedFeed.TabIndex = 6;
            this.labUserDefinedFeed.Text = "User Defined Feed";
            // 
            // labTextRefresh
            // 
            this.labTextRefresh.AutoSize = true;
            this.labTextRefresh.Location = new System.Drawing.Point(8, 79);
            this.labTextRefresh.Name = "labTextRefresh";
            this.labTextRefresh.Size = new System.Drawing.Size(94, 13);
            this.labTextRefresh.TabIndex = 7;
            this.labTextRefresh.Text = "Text Refresh Time";
            // 
            // textDelayNum
            // 
            this.textDelayNum.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.textDelayNum.Location = new System.Drawing.Point(112, 77);
            this.textDelayNum.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.textDelayNum.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.textDelayNum.Name = "textDelayNum";
            this.textDelayNum.Size = new System.Drawing.Size(65, 20);
            this.textDelayNum.TabIndex = 8;
            this.textDelayNum.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // cbFeedList
            // 
            this.cbFeedList.FormattingEnabled = true;
            this.cbFeedList.Location = new System.Drawing.Point(107, 3);
            this.cbFeedList.Name = "cbFeedList";
            this.cbFeedList.Size = new System.Drawing.Size(217, 21);
            this.cbFeedList.TabIndex = 9;
            this.cbFeedList.SelectedIndexChanged += new System.EventHandler(this.cbFeedList_SelectedIndexChanged);
            // 
            // cbUserDefinedFeed
            // 
            this.cbUserDefinedFeed.AutoSize = true;
            this.cbUserDefinedFeed.Location = new System.Drawing.Point(18, 2);
            this.cbUserDefinedFeed.Name = "cbUserDefinedFeed";
            this.cbUserDefinedFeed.Size = new System.Drawing.Size(137, 17);
            this.cbUserDefinedFeed.TabIndex = 10;
            this.cbUserDefinedFeed.Text = "Use User Defined Feed";
            this.cbUserDefinedFeed.UseVisualStyleBackColor = true;
            this.cbUserDefinedFeed.CheckedChanged += new System.EventHandler(this.cbUserDefinedFeed_CheckedChanged);
            // 
            // labOpenFeed
            // 
            this.labOpenFeed.AutoSize = true;
            this.labOpenFeed.Location = new System.Drawing.Point(5, 6);
            this.labOpenFeed.Name = "labOpenFeed";
            this.labOpenFeed.Size = new System.Drawing.Size(98, 13);
            this.labOpenFeed.TabIndex = 11;
            this.labOpenFeed.Text = "Select Open Feeds";
            // 
            // panelOpen
            // 
            this.panelOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOpen.Controls.Add(this.openFeedInfo);
            this.panelOpen.Controls.Add(this.labOpenFeed);
            this.panelOpen.Controls.Add(this.cbFeedList);
            this.panelOpen.Location = new System.Drawing.Point(6, 25);
            this.panelOpen.Name = "panelOpen";
            this.panelOpen.Size = new System.Drawing.Size(332, 148);
            this.panelOpen.TabIndex = 12;
            this.panelOpen.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOpen_Paint);
            // 
            // openFeedInfo
            // 
            this.openFeedInfo.AutoSize = true;
            this.openFeedInfo.Location = new System.Drawing.Point(11, 32);
            this.openFeedInfo.Name = "openFeedInfo";
            this.openFeedInfo.Size = new System.Drawing.Size(0, 13);
            this.openFeedInfo.TabIndex = 14;
            // 
            // panelUser
            // 
            this.panelUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUser.Controls.Add(this.labSec);
            this.panelUser.Controls.Add(this.labMin);
            this.panelUser.Controls.Add(this.cbUseDescription);
            this.panelUser.Controls.Add(this.cbRandom);
            this.panelUser.Controls.Add(this.textDelayNum);
            this.panelUser.Controls.Add(this.labTextRefresh);
            this.panelUser.Controls.Add(this.labUserDefinedFeed);
            this.panelUser.Controls.Add(this.labPrefix);
            this.panelUser.Controls.Add(this.pre);
            this.panelUser.Controls.Add(this.labFeedRefresh);
            this.panelUser.Controls.Add(this.feedUrl);
            this.panelUser.Controls.Add(this.feedDelayNum);
            this.panelUser.Location = new System.Drawing.Point(6, 25);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(332, 148);
            this.panelUser.TabIndex = 13;
            // 
            // labSec
            // 
            this.labSec.AutoSize = true;
            this.labSec.Location = new System.Drawing.Point(181, 79);
            this.labSec.Name = "labSec";
            this.labSec.Size = new System.Drawing.Size(26, 13);
            this.labSec.TabIndex = 3;
            this.labSec.Text = "Sec";
            // 
            // labMin
            // 
            this.labMin.AutoSize = true;
            this.labMin.Location = new System.Drawing.Point(181, 57);
            this.labMin.Name = "labMin";
            this.labMin.Size = new System.Drawing.Size(24, 13);
            this.labMin.TabIndex = 2;
            this.labMin.Text = "Min";
            // 
            // cbUseDescription
            // 
            this.cbUseDescription.AutoSize = true;
            this.cbUseDescription.Location = new System.Drawing.Point(11, 126);
            this.cbUseDescription.Name = "cbUseDescription";
            this.cbUseDescription.Size = new System.Drawing.Size(226, 17);
            this.cbUseDescription.TabIndex = 1;
            this.cbUseDescription.Text = "Use description feed tag (else use title tag)";
            this.cbUseDescription.UseVisualStyleBackColor = true;
            // 
            // cbRandom
            // 
            this.cbRandom.AutoSize = true;
            this.cbRandom.Location = new System.Drawing.Point(11, 105);
            this.cbRandom.Name = "cbRandom";
            this.cbRandom.Size = new System.Drawing.Size(66, 17);
            this.cbRandom.TabIndex = 0;
            this.cbRandom.Text = "Random";
            this.cbRandom.UseVisualStyleBackColor = true;
            // 
            // labMoreInfo
            // 
            this.labMoreInfo.AutoSize = true;
            this.labMoreInfo.Location = new System.Drawing.Point(127, 185);
            this.labMoreInfo.Name = "labMoreInfo";
            this.labMoreInfo.Size = new System.Drawing.Size(54, 13);
            this.labMoreInfo.TabIndex = 14;
            this.labMoreInfo.Text = "More info:";
            // 
            // labLink
            // 
            this.labLink.AutoSize = true;
            this.labLink.Location = new System.Drawing.Point(178, 185);
            this.labLink.Name = "labLink";
            this.labLink.Size = new System.Drawing.Size(160, 13);
            this.labLink.TabIndex = 15;
            this.labLink.TabStop = true;
            this.labLink.Text = "http://www.feedtools.example";
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 209);
            this.Controls.Add(this.panelOpen);
            this.Controls.Add(this.labLink);
            this.Controls.Add(this.labMoreInfo);
            this.Controls.Add(this.cbUserDefinedFeed);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowInTaskbar = false;
            this.Text = "RSS Feed Add-in Settings";
            ((System.ComponentModel.ISupportInitialize)(this.feedDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDelayNum)).EndInit();
            this.panelOpen.ResumeLayout(false);
            this.panelOpen.PerformLayout();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.NumericUpDown feedDelayNum;
        private System.Windows.Forms.TextBox feedUrl;
        private System.Windows.Forms.Label labFeedRefresh;
        private System.Windows.Forms.TextBox pre;
        private System.Windows.Forms.Label labPrefix;
        private System.Windows.Forms.Label labUserDefinedFeed;
        private System.Windows.Forms.Label labTextRefresh;
        private System.Windows.Forms.NumericUpDown textDelayNum;
        private System.Windows.Forms.ComboBox cbFeedList;
        private System.Windows.Forms.CheckBox cbUserDefinedFeed;
        private System.Windows.Forms.Label labOpenFeed;
        private System.Windows.Forms.Panel panelOpen;
        private System.Windows.Forms.Panel panelUser;
        private System.Windows.Forms.Label openFeedInfo;
        private System.Windows.Forms.CheckBox cbRandom;
        private System.Windows.Forms.Label labMoreInfo;
        private System.Windows.Forms.CheckBox cbUseDescription;
        private System.Windows.Forms.Label labSec;
        private System.Windows.Forms.Label labMin;
        private System.Windows.Forms.LinkLabel labLink;

    }
}
