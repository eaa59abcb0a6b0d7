namespace TelemetryDecoder.Views
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox settingsGrpBox;
        private System.Windows.Forms.ComboBox mSerialPortsCmb;
        private System.Windows.Forms.Button mStartStopBtn;
        private System.Windows.Forms.Label firstPackageContentLbl;
        private System.Windows.Forms.TextBox mFirstPackageTextBox;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem saveTelemetryMenuItem;
        private System.Windows.Forms.Button mSendTelemetryBtn;
        private System.Windows.Forms.FolderBrowserDialog mFolderBrowserDlg;
        private System.Windows.Forms.DataGridView mThirdFrameGrid;
        private System.Windows.Forms.ToolStripMenuItem laguageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukrMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rusMenuItem;
        private System.Windows.Forms.ToolStripMenuItem engMenuItem;
        private System.Windows.Forms.GroupBox secondPackageGrpBox;
        private System.Windows.Forms.GroupBox thirdPackageGrpBox;
        public System.Windows.Forms.DataGridView mSecondFrameGrid;
        private System.Windows.Forms.GroupBox firstPackageGrpBox;
        private System.Windows.Forms.ToolStripMenuItem save2ndPackageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem save3rdPackageMenuItem;
        private System.Windows.Forms.ToolTip mToolTip;
        private System.Windows.Forms.GroupBox feedbackGrpBox;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.settingsGrpBox = new System.Windows.Forms.GroupBox();
            this.mStartStopBtn = new System.Windows.Forms.Button();
            this.mSerialPortsCmb = new System.Windows.Forms.ComboBox();
            this.firstPackageGrpBox = new System.Windows.Forms.GroupBox();
            this.firstPackageContentLbl = new System.Windows.Forms.Label();
            this.mFirstPackageTextBox = new System.Windows.Forms.TextBox();
            this.secondPackageGrpBox = new System.Windows.Forms.GroupBox();
            this.mSecondFrameGrid = new System.Windows.Forms.DataGridView();
            this.thirdPackageGrpBox = new System.Windows.Forms.GroupBox();
            this.mThirdFrameGrid = new System.Windows.Forms.DataGridView();
            this.feedbackGrpBox = new System.Windows.Forms.GroupBox();
            this.mSendTelemetryBtn = new System.Windows.Forms.Button();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.saveTelemetryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.save2ndPackageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.save3rdPackageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laguageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukrMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.engMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            this.settingsGrpBox.SuspendLayout();
            this.firstPackageGrpBox.SuspendLayout();
            this.secondPackageGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSecondFrameGrid)).BeginInit();
            this.thirdPackageGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mThirdFrameGrid)).BeginInit();
            this.feedbackGrpBox.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 196F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 289F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(this.settingsGrpBox, 0, 0);
            tableLayoutPanel1.Controls.Add(this.firstPackageGrpBox, 0, 1);
            tableLayoutPanel1.Controls.Add(this.secondPackageGrpBox, 2, 0);
            tableLayoutPanel1.Controls.Add(this.thirdPackageGrpBox, 0, 2);
            tableLayoutPanel1.Controls.Add(this.feedbackGrpBox, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1224, 540);
            tableLayoutPanel1.TabIndex = 78;
            // 
            // settingsGrpBox
            // 
            this.settingsGrpBox.Controls.Add(this.mStartStopBtn);
            this.settingsGrpBox.Controls.Add(this.mSerialPortsCmb);
            this.settingsGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsGrpBox.Location = new System.Drawing.Point(3, 3);
            this.settingsGrpBox.Name = "settingsGrpBox";
            this.settingsGrpBox.Size = new System.Drawing.Size(190, 49);
            this.settingsGrpBox.TabIndex = 0;
            this.settingsGrpBox.TabStop = false;
            this.settingsGrpBox.Text = "Settings";
            // 
            // mStartStopBtn
            // 
            this.mStartStopBtn.Location = new System.Drawing.Point(11, 18);
            this.mStartStopBtn.Name = "mStartStopBtn";
            this.mStartStopBtn.Size = new System.Drawing.Size(75, 21);
            this.mStartStopBtn.TabIndex = 1;
            this.mStartStopBtn.Text = "Start";
            this.mStartStopBtn.UseVisualStyleBackColor = true;
            this.mStartStopBtn.Click += new System.EventHandler(this.OnStartBtnClick);
            // 
            // mSerialPortsCmb
            // 
            this.mSerialPortsCmb.FormattingEnabled = true;
            this.mSerialPortsCmb.Location = new System.Drawing.Point(98, 19);
            this.mSerialPortsCmb.Name = "mSerialPortsCmb";
            this.mSerialPortsCmb.Size = new System.Drawing.Size(80, 21);
            this.mSerialPortsCmb.TabIndex = 0;
            this.mSerialPortsCmb.Enter += new System.EventHandler(this.OnPortsCmbxEnter);
            // 
            // firstPackageGrpBox
            // 
            tableLayoutPanel1.SetColumnSpan(this.firstPackageGrpBox, 2);
            this.firstPackageGrpBox.Controls.Add(this.firstPackageContentLbl);
            this.firstPackageGrpBox.Controls.Add(this.mFirstPackageTextBox);
            this.firstPackageGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstPackageGrpBox.Location = new System.Drawing.Point(3, 58);
            this.firstPackageGrpBox.Name = "firstPackageGrpBox";
            this.firstPackageGrpBox.Size = new System.Drawing.Size(479, 54);
            this.firstPackageGrpBox.TabIndex = 2;
            this.firstPackageGrpBox.TabStop = false;
            this.firstPackageGrpBox.Text = "First package";
            // 
            // firstPackageContentLbl
            // 
            this.firstPackageContentLbl.AutoSize = true;
            this.firstPackageContentLbl.Location = new System.Drawing.Point(9, 24);
            this.firstPackageContentLbl.Name = "firstPackageContentLbl";
            this.firstPackageContentLbl.Size = new System.Drawing.Size(187, 13);
            this.firstPackageContentLbl.TabIndex = 3;
            this.firstPackageContentLbl.Text = "'CQ de XX0AAA QSL via XX9ZZZ k'";
            // 
            // mFirstPackageTextBox
            // 
            this.mFirstPackageTextBox.Location = new System.Drawing.Point(202, 21);
            this.mFirstPackageTextBox.Name = "mFirstPackageTextBox";
            this.mFirstPackageTextBox.ReadOnly = true;
            this.mFirstPackageTextBox.Size = new System.Drawing.Size(271, 20);
            this.mFirstPackageTextBox.TabIndex = 77;
            // 
            // secondPackageGrpBox
            // 
            this.secondPackageGrpBox.Controls.Add(this.mSecondFrameGrid);
            this.secondPackageGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondPackageGrpBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.secondPackageGrpBox.Location = new System.Drawing.Point(488, 3);
            this.secondPackageGrpBox.Name = "secondPackageGrpBox";
            tableLayoutPanel1.SetRowSpan(this.secondPackageGrpBox, 3);
            this.secondPackageGrpBox.Size = new System.Drawing.Size(733, 534);
            this.secondPackageGrpBox.TabIndex = 5;
            this.secondPackageGrpBox.TabStop = false;
            this.secondPackageGrpBox.Text = "Second package";
            // 
            // mSecondFrameGrid
            // 
            this.mSecondFrameGrid.AllowUserToAddRows = false;
            this.mSecondFrameGrid.AllowUserToDeleteRows = false;
            this.mSecondFrameGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.mSecondFrameGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mSecondFrameGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mSecondFrameGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSecondFrameGrid.Location = new System.Drawing.Point(3, 16);
            this.mSecondFrameGrid.Name = "mSecondFrameGrid";
            this.mSecondFrameGrid.ReadOnly = true;
            this.mSecondFrameGrid.Size = new System.Drawing.Size(727, 515);
            this.mSecondFrameGrid.TabIndex = 0;
            // 
            // thirdPackageGrpBox
            // 
            tableLayoutPanel1.SetColumnSpan(this.thirdPackageGrpBox, 2);
            this.thirdPackageGrpBox.Controls.Add(this.mThirdFrameGrid);
            this.thirdPackageGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thirdPackageGrpBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.thirdPackageGrpBox.Location = new System.Drawing.Point(3, 118);
            this.thirdPackageGrpBox.Name = "thirdPackageGrpBox";
            this.thirdPackageGrpBox.Size = new System.Drawing.Size(479, 419);
            this.thirdPackageGrpBox.TabIndex = 77;
            this.thirdPackageGrpBox.TabStop = false;
            this.thirdPackageGrpBox.Text = "Third package";
            // 
            // mThirdFrameGrid
            // 
            this.mThirdFrameGrid.AllowUserToAddRows = false;
            this.mThirdFrameGrid.AllowUserToDeleteRows = false;
            this.mThirdFrameGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.mThirdFrameGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mThirdFrameGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mThirdFrameGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mThirdFrameGrid.Location = new System.Drawing.Point(3, 16);
            this.mThirdFrameGrid.Name = "mThirdFrameGrid";
            this.mThirdFrameGrid.ReadOnly = true;
            this.mThirdFrameGrid.Size = new System.Drawing.Size(473, 400);
            this.mThirdFrameGrid.TabIndex = 1;
            // 
            // feedbackGrpBox
            // 
            this.feedbackGrpBox.Controls.Add(this.mSendTelemetryBtn);
            this.feedbackGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feedbackGrpBox.Location = new System.Drawing.Point(199, 3);
            this.feedbackGrpBox.Name = "feedbackGrpBox";
            this.feedbackGrpBox.Size = new System.Drawing.Size(283, 49);
            this.feedbackGrpBox.TabIndex = 78;
            this.feedbackGrpBox.TabStop = false;
            this.feedbackGrpBox.Text = "Feedback";
            // 
            // mSendTelemetryBtn
            // 
            this.mSendTelemetryBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mSendTelemetryBtn.Location = new System.Drawing.Point(6, 20);
            this.mSendTelemetryBtn.Name = "mSendTelemetryBtn";
            this.mSendTelemetryBtn.Size = new System.Drawing.Size(271, 23);
            this.mSendTelemetryBtn.TabIndex = 3;
            this.mSendTelemetryBtn.Text = "Send telemetry to delopers";
            this.mSendTelemetryBtn.UseVisualStyleBackColor = true;
            this.mSendTelemetryBtn.Click += new System.EventHandler(this.OnSendMailBtnClick);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveTelemetryMenuItem,
            this.laguageMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1224, 24);
            this.menuStrip.TabIndex = 79;
            this.menuStrip.Text = "menuStrip1";
            // 
            // saveTelemetryMenuItem
            // 
            this.saveTelemetryMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.save2ndPackageMenuItem,
            this.save3rdPackageMenuItem});
            this.saveTelemetryMenuItem.Name = "saveTelemetryMenuItem";
            this.saveTelemetryMenuItem.Size = new System.Drawing.Size(43, 20);
            this.saveTelemetryMenuItem.Text = "Save";
            // 
            // save2ndPackageMenuItem
            // 
            this.save2ndPackageMenuItem.Name = "save2ndPackageMenuItem";
            this.save2ndPackageMenuItem.Size = new System.Drawing.Size(173, 22);
            this.save2ndPackageMenuItem.Text = "Save 2-nd package";
            this.save2ndPackageMenuItem.Click += new System.EventHandler(this.OnSaveSecondFramesToCsvMenuItemClick);
            // 
            // save3rdPackageMenuItem
            // 
            this.save3rdPackageMenuItem.Name = "save3rdPackageMenuItem";
            this.save3rdPackageMenuItem.Size = new System.Drawing.Size(173, 22);
            this.save3rdPackageMenuItem.Text = "Save 3-rd package";
            this.save3rdPackageMenuItem.Click += new System.EventHandler(this.OnSaveThirdFramesToCsvMenuItemClick);
            // 
            // laguageMenuItem
            // 
            this.laguageMenuItem.CheckOnClick = true;
            this.laguageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ukrMenuItem,
            this.rusMenuItem,
            this.engMenuItem});
            this.laguageMenuItem.Name = "laguageMenuItem";
            this.laguageMenuItem.Size = new System.Drawing.Size(64, 20);
            this.laguageMenuItem.Text = "Laguage";
            this.laguageMenuItem.ToolTipText = "Choose your laguage";
            // 
            // ukrMenuItem
            // 
            this.ukrMenuItem.CheckOnClick = true;
            this.ukrMenuItem.Name = "ukrMenuItem";
            this.ukrMenuItem.Size = new System.Drawing.Size(94, 22);
            this.ukrMenuItem.Text = "Ukr";
            this.ukrMenuItem.Click += new System.EventHandler(this.ukrToolStripMenuItem_Click);
            // 
            // rusMenuItem
            // 
            this.rusMenuItem.CheckOnClick = true;
            this.rusMenuItem.Name = "rusMenuItem";
            this.rusMenuItem.Size = new System.Drawing.Size(94, 22);
            this.rusMenuItem.Text = "Rus";
            this.rusMenuItem.Click += new System.EventHandler(this.rusToolStripMenuItem_Click);
            // 
            // engMenuItem
            // 
            this.engMenuItem.CheckOnClick = true;
            this.engMenuItem.Name = "engMenuItem";
            this.engMenuItem.Size = new System.Drawing.Size(94, 22);
            this.engMenuItem.Text = "Eng";
            this.engMenuItem.Click += new System.EventHandler(this.engToolStripMenuItem_Click);
            // 
            // mToolTip
            // 
            this.mToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1224, 564);
            this.Controls.Add(tableLayoutPanel1);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainWindow";
            this.Text = "BraleRia-1 Telemetry Decoder";
            tableLayoutPanel1.ResumeLayout(false);
            this.settingsGrpBox.ResumeLayout(false);
            this.firstPackageGrpBox.ResumeLayout(false);
            this.firstPackageGrpBox.PerformLayout();
            this.secondPackageGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mSecondFrameGrid)).EndInit();
            this.thirdPackageGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mThirdFrameGrid)).EndInit();
            this.feedbackGrpBox.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
