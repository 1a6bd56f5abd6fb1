using System;
using System.Drawing;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        private void InitializeComponent()
        {
            // This container owns the timers created below, so they are disposed with the form.
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.gbxScanner = new System.Windows.Forms.GroupBox();
            this.btnScannerSelect = new System.Windows.Forms.Button();
            this.btnScanStart = new System.Windows.Forms.Button();
            this.gbxImageOpen = new System.Windows.Forms.GroupBox();
            this.btnImageOpen = new System.Windows.Forms.Button();
            this.gbxImageOption = new System.Windows.Forms.GroupBox();
            this.gbxImageExtra = new System.Windows.Forms.GroupBox();
            this.btnHelpExtraOption = new System.Windows.Forms.Button();
            this.cbxExtraOption = new System.Windows.Forms.CheckBox();
            this.gbxImageFilter = new System.Windows.Forms.GroupBox();
            this.btnHelpOption5 = new System.Windows.Forms.Button();
            this.btnHelpOption1 = new System.Windows.Forms.Button();
            this.cbxOption1 = new System.Windows.Forms.CheckBox();
            this.cbxOption3 = new System.Windows.Forms.CheckBox();
            this.cbxOption4 = new System.Windows.Forms.CheckBox();
            this.cbxOption2 = new System.Windows.Forms.CheckBox();
            this.cbxOption5 = new System.Windows.Forms.CheckBox();
            this.gbxDocument = new System.Windows.Forms.GroupBox();
            this.btnHelpDocument = new System.Windows.Forms.Button();
            this.gbxLevel = new System.Windows.Forms.GroupBox();
            this.btnHelpLevel = new System.Windows.Forms.Button();
            this.lblLevelMax = new System.Windows.Forms.Label();
            this.lblLevelMid = new System.Windows.Forms.Label();
            this.lblLevelMin = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.tbLevel = new System.Windows.Forms.TrackBar();
            this.btnDocumentApply = new System.Windows.Forms.Button();
            this.gbxDocOption = new System.Windows.Forms.GroupBox();
            this.cbxDocOption2 = new System.Windows.Forms.CheckBox();
            this.cbxDocOption1 = new System.Windows.Forms.CheckBox();
            this.gbxListSelect = new System.Windows.Forms.GroupBox();
            this.btnHelpListSelect = new System.Windows.Forms.Button();
            this.cmbListSelect = new System.Windows.Forms.ComboBox();
            this.lblListSelect = new System.Windows.Forms.Label();
            this.gbxMode = new System.Windows.Forms.GroupBox();
            this.rbnMode2 = new System.Windows.Forms.RadioButton();
            this.rbnMode1 = new System.Windows.Forms.RadioButton();
            this.gbxPreview = new System.Windows.Forms.GroupBox();
            this.pnlPageNavi = new System.Windows.Forms.Panel();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.pbxMain = new System.Windows.Forms.PictureBox();
            this.gbxAutoOption = new System.Windows.Forms.GroupBox();
            this.btnHelpAutoOption = new System.Windows.Forms.Button();
            this.cbxAutoOption = new System.Windows.Forms.CheckBox();
            this.gbxBottomInfo = new System.Windows.Forms.GroupBox();
            this.lblBottomInfo = new System.Windows.Forms.Label();
            this.btnWordFileMake = new System.Windows.Forms.Button();
            this.gbxMake = new System.Windows.Forms.GroupBox();
            this.gbxTopInfo = new System.Windows.Forms.GroupBox();
            this.lblTopInfo = new System.Windows.Forms.Label();
            this.fbdSave = new System.Windows.Forms.FolderBrowserDialog();
            // Timers created with this.components are disposed together with the form; neither
            // timer is enabled here, so each one ticks only after code starts it.
            this.WorkTimer = new System.Windows.Forms.Timer(this.components);
            this.ClockTimer = new System.Windows.Forms.Timer(this.components);
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.tsmiMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu2_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu2_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu2_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu3_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu3_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu3_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenu3_4 = new System.Windows.Forms.ToolStripMenuItem();
            // The workers are created without the components container, so disposing the form
            // through that container does not dispose them.
            this.BWorker1 = new System.ComponentModel.BackgroundWorker();
            this.BWorker2 = new System.ComponentModel.BackgroundWorker();
            // Every SuspendLayout here is paired with a ResumeLayout at the end of the method, so
            // layout runs once rather than after each property set; adding a container without its
            // pair leaves that container's layout suspended.
            this.gbxScanner.SuspendLayout();
            this.gbxImageOpen.SuspendLayout();
            this.gbxImageOption.SuspendLayout();
            this.gbxImageExtra.SuspendLayout();
            this.gbxImageFilter.SuspendLayout();
            this.gbxDocument.SuspendLayout();
            this.gbxLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevel)).BeginInit();
            this.gbxDocOption.SuspendLayout();
            this.gbxListSelect.SuspendLayout();
            this.gbxMode.SuspendLayout();
            this.gbxPreview.SuspendLayout();
            this.pnlPageNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMain)).BeginInit();
            this.gbxAutoOption.SuspendLayout();
            this.gbxBottomInfo.SuspendLayout();
            this.gbxMake.SuspendLayout();
            this.gbxTopInfo.SuspendLayout();
            this.mnsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxScanner
            // 
            this.gbxScanner.Controls.Add(this.btnScannerSelect);
            this.gbxScanner.Controls.Add(this.btnScanStart);
            // The trailing 0 is the GDI character set argument; the same font family and charset
            // are repeated on every control, so changing the face means changing each line.
            this.gbxScanner.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The two top boxes sit side by side: gbxScanner spans x 12 to 196, and gbxImageOpen
            // starts at 202, leaving a 6-pixel gap.
            this.gbxScanner.Location = new System.Drawing.Point(12, 81);
            this.gbxScanner.Name = "gbxScanner";
            this.gbxScanner.Size = new System.Drawing.Size(184, 105);
            this.gbxScanner.TabIndex = 0;
            this.gbxScanner.TabStop = false;
            this.gbxScanner.Text = "";
            // 
            // btnScannerSelect
            // 
            this.btnScannerSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            // The scanner select button starts both disabled and hidden, so it needs Visible and
            // Enabled both set before a user can reach it.
            this.btnScannerSelect.Enabled = false;
            this.btnScannerSelect.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScannerSelect.Location = new System.Drawing.Point(6, 74);
            this.btnScannerSelect.Name = "btnScannerSelect";
            this.btnScannerSelect.Size = new System.Drawing.Size(172, 25);
            this.btnScannerSelect.TabIndex = 1;
            this.btnScannerSelect.Text = "";
            this.btnScannerSelect.UseVisualStyleBackColor = true;
            this.btnScannerSelect.Visible = false;
            this.btnScannerSelect.Click += new System.EventHandler(this.btnScannerSelect_Click);
            // 
            // btnScanStart
            // 
            this.btnScanStart.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Scanner;
            this.btnScanStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            // The scan and open buttons start disabled, so no scan or file open can begin until
            // code enables them.
            this.btnScanStart.Enabled = false;
            this.btnScanStart.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScanStart.Location = new System.Drawing.Point(6, 22);
            this.btnScanStart.Name = "btnScanStart";
            this.btnScanStart.Size = new System.Drawing.Size(172, 46);
            this.btnScanStart.TabIndex = 0;
            this.btnScanStart.Text = "스캔 시작";
            this.btnScanStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScanStart.UseVisualStyleBackColor = true;
            this.btnScanStart.Visible = false;
            this.btnScanStart.Click += new System.EventHandler(this.btnScanStart_Click);
            // 
            // gbxImageOpen
            // 
            this.gbxImageOpen.Controls.Add(this.btnImageOpen);
            this.gbxImageOpen.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxImageOpen.Location = new System.Drawing.Point(202, 81);
            this.gbxImageOpen.Name = "gbxImageOpen";
            this.gbxImageOpen.Size = new System.Drawing.Size(184, 105);
            this.gbxImageOpen.TabIndex = 2;
            this.gbxImageOpen.TabStop = false;
            this.gbxImageOpen.Text = "";
            // 
            // btnImageOpen
            // 
            this.btnImageOpen.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.ImageOpen;
            this.btnImageOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImageOpen.Enabled = false;
            this.btnImageOpen.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImageOpen.Location = new System.Drawing.Point(6, 22);
            this.btnImageOpen.Name = "btnImageOpen";
            this.btnImageOpen.Size = new System.Drawing.Size(172, 77);
            this.btnImageOpen.TabIndex = 0;
            this.btnImageOpen.Text = "";
            this.btnImageOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImageOpen.UseVisualStyleBackColor = true;
            this.btnImageOpen.Click += new System.EventHandler(this.SelectFile_Click);
            // 
            // gbxImageOption
            // 
            this.gbxImageOption.Controls.Add(this.gbxImageExtra);
            this.gbxImageOption.Controls.Add(this.gbxImageFilter);
            this.gbxImageOption.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxImageOption.Location = new System.Drawing.Point(12, 192);
            this.gbxImageOption.Name = "gbxImageOption";
            this.gbxImageOption.Size = new System.Drawing.Size(155, 212);
            this.gbxImageOption.TabIndex = 1;
            this.gbxImageOption.TabStop = false;
            this.gbxImageOption.Text = "";
            // 
            // gbxImageExtra
            // 
            this.gbxImageExtra.Controls.Add(this.btnHelpExtraOption);
            this.gbxImageExtra.Controls.Add(this.cbxExtraOption);
            this.gbxImageExtra.Location = new System.Drawing.Point(6, 162);
            this.gbxImageExtra.Name = "gbxImageExtra";
            this.gbxImageExtra.Size = new System.Drawing.Size(143, 44);
            this.gbxImageExtra.TabIndex = 0;
            this.gbxImageExtra.TabStop = false;
            // 
            // btnHelpExtraOption
            // 
            this.btnHelpExtraOption.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.btnHelpExtraOption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelpExtraOption.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpExtraOption.Location = new System.Drawing.Point(116, 15);
            this.btnHelpExtraOption.Name = "btnHelpExtraOption";
            this.btnHelpExtraOption.Size = new System.Drawing.Size(21, 21);
            this.btnHelpExtraOption.TabIndex = 24;
            // Help buttons are left out of the Tab order, so keyboard users reach them only with
            // the mouse.
            this.btnHelpExtraOption.TabStop = false;
            this.btnHelpExtraOption.UseVisualStyleBackColor = true;
            this.btnHelpExtraOption.Click += new System.EventHandler(this.btnHelpExtraOption_Click);
            // 
            // cbxExtraOption
            // 
            this.cbxExtraOption.AutoSize = true;
            this.cbxExtraOption.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxExtraOption.Location = new System.Drawing.Point(6, 19);
            this.cbxExtraOption.Name = "cbxExtraOption";
            this.cbxExtraOption.Size = new System.Drawing.Size(80, 17);
            this.cbxExtraOption.TabIndex = 8;
            this.cbxExtraOption.Text = "";
            this.cbxExtraOption.UseVisualStyleBackColor = true;
            this.cbxExtraOption.CheckedChanged += new System.EventHandler(this.cbxExtraOption_CheckedChanged);
            // 
            // gbxImageFilter
            // 
            this.gbxImageFilter.Controls.Add(this.btnHelpOption5);
            this.gbxImageFilter.Controls.Add(this.btnHelpOption1);
            this.gbxImageFilter.Controls.Add(this.cbxOption1);
            this.gbxImageFilter.Controls.Add(this.cbxOption3);
            this.gbxImageFilter.Controls.Add(this.cbxOption4);
            this.gbxImageFilter.Controls.Add(this.cbxOption2);
            this.gbxImageFilter.Controls.Add(this.cbxOption5);
            this.gbxImageFilter.Location = new System.Drawing.Point(6, 22);
            this.gbxImageFilter.Name = "gbxImageFilter";
            this.gbxImageFilter.Size = new System.Drawing.Size(143, 134);
            this.gbxImageFilter.TabIndex = 0;
            this.gbxImageFilter.TabStop = false;
            // 
            // btnHelpOption5
            // 
            this.btnHelpOption5.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.btnHelpOption5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelpOption5.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpOption5.Location = new System.Drawing.Point(116, 107);
            this.btnHelpOption5.Name = "btnHelpOption5";
            this.btnHelpOption5.Size = new System.Drawing.Size(21, 21);
            this.btnHelpOption5.TabIndex = 26;
            this.btnHelpOption5.TabStop = false;
            this.btnHelpOption5.UseVisualStyleBackColor = true;
            this.btnHelpOption5.Click += new System.EventHandler(this.btnHelpOption5_Click);
            // 
            // btnHelpOption1
            // 
            this.btnHelpOption1.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.btnHelpOption1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelpOption1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpOption1.Location = new System.Drawing.Point(116, 16);
            this.btnHelpOption1.Name = "btnHelpOption1";
            this.btnHelpOption1.Size = new System.Drawing.Size(21, 21);
            this.btnHelpOption1.TabIndex = 25;
            this.btnHelpOption1.TabStop = false;
            this.btnHelpOption1.UseVisualStyleBackColor = true;
            this.btnHelpOption1.Click += new System.EventHandler(this.btnHelpOption1_Click);
            // 
            // cbxOption1
            // 
            this.cbxOption1.AutoSize = true;
            this.cbxOption1.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxOption1.Location = new System.Drawing.Point(6, 19);
            this.cbxOption1.Name = "cbxOption1";
            this.cbxOption1.Size = new System.Drawing.Size(95, 17);
            this.cbxOption1.TabIndex = 7;
            this.cbxOption1.Text = "";
            this.cbxOption1.UseVisualStyleBackColor = true;
            this.cbxOption1.CheckedChanged += new System.EventHandler(this.cbxOption1_CheckedChanged);
            // 
            // cbxOption3
            // 
            this.cbxOption3.AutoSize = true;
            this.cbxOption3.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxOption3.Location = new System.Drawing.Point(6, 65);
            this.cbxOption3.Name = "cbxOption3";
            this.cbxOption3.Size = new System.Drawing.Size(56, 17);
            // The TabIndex values in this group run from cbxOption5 (3) up to cbxOption1 (7), so
            // Tab moves from the bottom check box upward.
            this.cbxOption3.TabIndex = 6;
            this.cbxOption3.Text = "";
            this.cbxOption3.UseVisualStyleBackColor = true;
            this.cbxOption3.CheckedChanged += new System.EventHandler(this.cbxOption3_CheckedChanged);
            // 
            // cbxOption4
            // 
            this.cbxOption4.AutoSize = true;
            this.cbxOption4.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxOption4.Location = new System.Drawing.Point(6, 88);
            this.cbxOption4.Name = "cbxOption4";
            this.cbxOption4.Size = new System.Drawing.Size(47, 17);
            this.cbxOption4.TabIndex = 5;
            this.cbxOption4.Text = "";
            this.cbxOption4.UseVisualStyleBackColor = true;
            this.cbxOption4.CheckedChanged += new System.EventHandler(this.cbxOption4_CheckedChanged);
            // 
            // cbxOption2
            // 
            this.cbxOption2.AutoSize = true;
            this.cbxOption2.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxOption2.Location = new System.Drawing.Point(6, 42);
            this.cbxOption2.Name = "cbxOption2";
            this.cbxOption2.Size = new System.Drawing.Size(81, 17);
            this.cbxOption2.TabIndex = 4;
            this.cbxOption2.Text = "";
            this.cbxOption2.UseVisualStyleBackColor = true;
            this.cbxOption2.CheckedChanged += new System.EventHandler(this.cbxOption2_CheckedChanged);
            // 
            // cbxOption5
            // 
            this.cbxOption5.AutoSize = true;
            this.cbxOption5.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxOption5.Location = new System.Drawing.Point(6, 111);
            this.cbxOption5.Name = "cbxOption5";
            this.cbxOption5.Size = new System.Drawing.Size(104, 17);
            this.cbxOption5.TabIndex = 3;
            this.cbxOption5.Text = "";
            this.cbxOption5.UseVisualStyleBackColor = true;
            this.cbxOption5.CheckedChanged += new System.EventHandler(this.cbxOption5_CheckedChanged);
            // 
            // gbxDocument
            // 
            this.gbxDocument.Controls.Add(this.btnHelpDocument);
            this.gbxDocument.Controls.Add(this.gbxLevel);
            this.gbxDocument.Controls.Add(this.btnDocumentApply);
            this.gbxDocument.Controls.Add(this.gbxDocOption);
            this.gbxDocument.Controls.Add(this.gbxListSelect);
            this.gbxDocument.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // gbxDocument runs from y 192 to 465, level with the bottom of gbxAutoOption (410 + 55
            // = 465), so the mode box at y 471 clears both columns by 6 pixels.
            this.gbxDocument.Location = new System.Drawing.Point(173, 192);
            this.gbxDocument.Name = "gbxDocument";
            this.gbxDocument.Size = new System.Drawing.Size(213, 273);
            this.gbxDocument.TabIndex = 2;
            this.gbxDocument.TabStop = false;
            this.gbxDocument.Text = "";
            // 
            // btnHelpDocument
            // 
            this.btnHelpDocument.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.btnHelpDocument.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelpDocument.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpDocument.Location = new System.Drawing.Point(180, 242);
            this.btnHelpDocument.Name = "btnHelpDocument";
            this.btnHelpDocument.Size = new System.Drawing.Size(21, 21);
            this.btnHelpDocument.TabIndex = 27;
            this.btnHelpDocument.TabStop = false;
            this.btnHelpDocument.UseVisualStyleBackColor = true;
            this.btnHelpDocument.Click += new System.EventHandler(this.btnHelpDocument_Click);
            // 
            // gbxLevel
            // 
            this.gbxLevel.Controls.Add(this.btnHelpLevel);
            this.gbxLevel.Controls.Add(this.lblLevelMax);
            this.gbxLevel.Controls.Add(this.lblLevelMid);
            this.gbxLevel.Controls.Add(this.lblLevelMin);
            this.gbxLevel.Controls.Add(this.lblLevel);
            this.gbxLevel.Controls.Add(this.tbLevel);
            this.gbxLevel.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxLevel.Location = new System.Drawing.Point(6, 135);
            this.gbxLevel.Name = "gbxLevel";
            this.gbxLevel.Size = new System.Drawing.Size(201, 101);
            this.gbxLevel.TabIndex = 3;
            this.gbxLevel.TabStop = false;
            this.gbxLevel.Text = "";
            // 
            // btnHelpLevel
            // 
            this.btnHelpLevel.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.btnHelpLevel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelpLevel.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpLevel.Location = new System.Drawing.Point(174, 62);
            this.btnHelpLevel.Name = "btnHelpLevel";
            this.btnHelpLevel.Size = new System.Drawing.Size(21, 21);
            this.btnHelpLevel.TabIndex = 25;
            this.btnHelpLevel.TabStop = false;
            this.btnHelpLevel.UseVisualStyleBackColor = true;
            this.btnHelpLevel.Click += new System.EventHandler(this.btnHelpLevel_Click);
            // 
            // lblLevelMax
            // 
            this.lblLevelMax.AutoSize = true;
            this.lblLevelMax.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelMax.Location = new System.Drawing.Point(139, 38);
            this.lblLevelMax.Name = "lblLevelMax";
            this.lblLevelMax.Size = new System.Drawing.Size(29, 13);
            this.lblLevelMax.TabIndex = 30;
            this.lblLevelMax.Text = "";
            // 
            // lblLevelMid
            // 
            this.lblLevelMid.AutoSize = true;
            this.lblLevelMid.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelMid.Location = new System.Drawing.Point(64, 38);
            this.lblLevelMid.Name = "lblLevelMid";
            this.lblLevelMid.Size = new System.Drawing.Size(44, 13);
            this.lblLevelMid.TabIndex = 29;
            this.lblLevelMid.Text = "";
            // 
            // lblLevelMin
            // 
            this.lblLevelMin.AutoSize = true;
            this.lblLevelMin.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelMin.Location = new System.Drawing.Point(6, 38);
            this.lblLevelMin.Name = "lblLevelMin";
            this.lblLevelMin.Size = new System.Drawing.Size(41, 13);
            this.lblLevelMin.TabIndex = 28;
            this.lblLevelMin.Text = "";
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevel.Location = new System.Drawing.Point(6, 16);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(189, 13);
            this.lblLevel.TabIndex = 4;
            this.lblLevel.Text = "";
            // 
            // tbLevel
            // 
            this.tbLevel.LargeChange = 1;
            this.tbLevel.Location = new System.Drawing.Point(6, 54);
            this.tbLevel.Maximum = 4;
            this.tbLevel.Name = "tbLevel";
            this.tbLevel.Size = new System.Drawing.Size(162, 45);
            this.tbLevel.TabIndex = 3;
            // Ticks drawn on the top side only, above the level labels at y 38.
            this.tbLevel.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // Both events are wired: Scroll fires only for user movement of the thumb, while
            // ValueChanged also fires when code assigns Value, so any work placed in both handlers
            // can run twice for one user move.
            this.tbLevel.Scroll += new System.EventHandler(this.OnQualityTrackBarChanged);
            this.tbLevel.ValueChanged += new System.EventHandler(this.OnQualityTrackBarChanged);
            // 
            // btnDocumentApply
            // 
            this.btnDocumentApply.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDocumentApply.Location = new System.Drawing.Point(12, 240);
            this.btnDocumentApply.Name = "btnDocumentApply";
            this.btnDocumentApply.Size = new System.Drawing.Size(162, 25);
            this.btnDocumentApply.TabIndex = 0;
            this.btnDocumentApply.Text = "";
            this.btnDocumentApply.UseVisualStyleBackColor = true;
            this.btnDocumentApply.Click += new System.EventHandler(this.btnDocumentApply_Click);
            // 
            // gbxDocOption
            // 
            this.gbxDocOption.Controls.Add(this.cbxDocOption2);
            this.gbxDocOption.Controls.Add(this.cbxDocOption1);
            this.gbxDocOption.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxDocOption.Location = new System.Drawing.Point(6, 87);
            this.gbxDocOption.Name = "gbxDocOption";
            this.gbxDocOption.Size = new System.Drawing.Size(201, 42);
            this.gbxDocOption.TabIndex = 2;
            this.gbxDocOption.TabStop = false;
            this.gbxDocOption.Text = "";
            // 
            // cbxDocOption2
            // 
            this.cbxDocOption2.AutoSize = true;
            // Checked is set before CheckedChanged is attached further down, so this initial state
            // does not raise cbxDocOption2_CheckedChanged; code that depends on the handler having
            // run once must set up that state itself.
            this.cbxDocOption2.Checked = true;
            this.cbxDocOption2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDocOption2.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDocOption2.Location = new System.Drawing.Point(130, 19);
            this.cbxDocOption2.Name = "cbxDocOption2";
            this.cbxDocOption2.Size = new System.Drawing.Size(65, 17);
            this.cbxDocOption2.TabIndex = 1;
            this.cbxDocOption2.Text = "";
            this.cbxDocOption2.UseVisualStyleBackColor = true;
            this.cbxDocOption2.CheckedChanged += new System.EventHandler(this.OnHtmlOptionCheckedChanged);
            // 
            // cbxDocOption1
            // 
            this.cbxDocOption1.AutoSize = true;
            // As with cbxDocOption2, the initial check happens before the handler is wired, so
            // cbxDocOption1_CheckedChanged does not run for the startup value.
            this.cbxDocOption1.Checked = true;
            this.cbxDocOption1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDocOption1.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDocOption1.Location = new System.Drawing.Point(6, 19);
            this.cbxDocOption1.Name = "cbxDocOption1";
            this.cbxDocOption1.Size = new System.Drawing.Size(83, 17);
            this.cbxDocOption1.TabIndex = 0;
            this.cbxDocOption1.Text = "";
            this.cbxDocOption1.UseVisualStyleBackColor = true;
            this.cbxDocOption1.CheckedChanged += new System.EventHandler(this.OnMetadataOptionCheckedChanged);
            // 
            // gbxListSelect
            // 
            this.gbxListSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbxListSelect.Controls.Add(this.btnHelpListSelect);
            this.gbxListSelect.Controls.Add(this.cmbListSelect);
            this.gbxListSelect.Controls.Add(this.lblListSelect);
            this.gbxListSelect.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxListSelect.Location = new System.Drawing.Point(6, 22);
            this.gbxListSelect.Name = "gbxListSelect";
            this.gbxListSelect.Size = new System.Drawing.Size(201, 59);
            this.gbxListSelect.TabIndex = 1;
            this.gbxListSelect.TabStop = false;
            this.gbxListSelect.Text = "";
            // 
            // btnHelpListSelect
            // 
            this.btnHelpListSelect.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.btnHelpListSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelpListSelect.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpListSelect.Location = new System.Drawing.Point(174, 32);
            this.btnHelpListSelect.Name = "btnHelpListSelect";
            this.btnHelpListSelect.Size = new System.Drawing.Size(21, 21);
            this.btnHelpListSelect.TabIndex = 23;
            this.btnHelpListSelect.TabStop = false;
            this.btnHelpListSelect.UseVisualStyleBackColor = true;
            this.btnHelpListSelect.Click += new System.EventHandler(this.btnHelpListSelect_Click);
            // 
            // cmbListSelect
            // 
            this.cmbListSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListSelect.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbListSelect.FormattingEnabled = true;
            // The order of these entries defines the index that SelectedIndexChanged reports;
            // inserting or reordering entries shifts every later index.
            this.cmbListSelect.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cmbListSelect.Location = new System.Drawing.Point(6, 32);
            this.cmbListSelect.Name = "cmbListSelect";
            this.cmbListSelect.Size = new System.Drawing.Size(162, 21);
            this.cmbListSelect.TabIndex = 1;
            // SelectedIndexChanged also fires when code assigns SelectedIndex, not only on user
            // choice.
            this.cmbListSelect.SelectedIndexChanged += new System.EventHandler(this.cmbListSelect_SelectedIndexChanged);
            // 
            // lblListSelect
            // 
            this.lblListSelect.AutoSize = true;
            this.lblListSelect.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListSelect.Location = new System.Drawing.Point(3, 16);
            this.lblListSelect.Name = "lblListSelect";
            this.lblListSelect.Size = new System.Drawing.Size(137, 13);
            this.lblListSelect.TabIndex = 0;
            this.lblListSelect.Text = "";
            // 
            // gbxMode
            // 
            this.gbxMode.Controls.Add(this.rbnMode2);
            this.gbxMode.Controls.Add(this.rbnMode1);
            this.gbxMode.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxMode.Location = new System.Drawing.Point(12, 471);
            this.gbxMode.Name = "gbxMode";
            this.gbxMode.Size = new System.Drawing.Size(374, 42);
            this.gbxMode.TabIndex = 2;
            this.gbxMode.TabStop = false;
            this.gbxMode.Text = "";
            // 
            // rbnMode2
            // 
            this.rbnMode2.AutoSize = true;
            this.rbnMode2.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnMode2.Location = new System.Drawing.Point(190, 17);
            this.rbnMode2.Name = "rbnMode2";
            this.rbnMode2.Size = new System.Drawing.Size(144, 17);
            this.rbnMode2.TabIndex = 44;
            this.rbnMode2.Text = "";
            this.rbnMode2.UseVisualStyleBackColor = true;
            this.rbnMode2.CheckedChanged += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // rbnMode1
            // 
            this.rbnMode1.AutoSize = true;
            // rbnMode1 starts checked, and because its CheckedChanged handler is attached
            // afterwards, neither mode handler runs for this starting selection; rbnMode2 starts
            // unchecked since both share gbxMode as their radio group.
            this.rbnMode1.Checked = true;
            this.rbnMode1.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnMode1.Location = new System.Drawing.Point(6, 17);
            this.rbnMode1.Name = "rbnMode1";
            this.rbnMode1.Size = new System.Drawing.Size(146, 17);
            this.rbnMode1.TabIndex = 43;
            this.rbnMode1.TabStop = true;
            this.rbnMode1.Text = "";
            this.rbnMode1.UseVisualStyleBackColor = true;
            this.rbnMode1.CheckedChanged += new System.EventHandler(this.OnFileSelectionChanged);
            // 
            // gbxPreview
            // 
            this.gbxPreview.Controls.Add(this.pnlPageNavi);
            this.gbxPreview.Controls.Add(this.pbxMain);
            this.gbxPreview.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The preview box spans x 392 to 699; with a client width of 711 this leaves the same
            // 12-pixel right margin as the 12-pixel left margin.
            this.gbxPreview.Location = new System.Drawing.Point(392, 134);
            this.gbxPreview.Name = "gbxPreview";
            this.gbxPreview.Size = new System.Drawing.Size(307, 379);
            this.gbxPreview.TabIndex = 3;
            this.gbxPreview.TabStop = false;
            this.gbxPreview.Text = "";
            // 
            // pnlPageNavi
            // 
            this.pnlPageNavi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPageNavi.Controls.Add(this.lblPage);
            this.pnlPageNavi.Controls.Add(this.btnPrev);
            this.pnlPageNavi.Controls.Add(this.btnNext);
            this.pnlPageNavi.Controls.Add(this.btnFirst);
            this.pnlPageNavi.Controls.Add(this.btnLast);
            // A disabled panel disables all its children, and the four navigation buttons are also
            // disabled on their own, so both the panel and each button must be enabled before page
            // navigation works.
            this.pnlPageNavi.Enabled = false;
            this.pnlPageNavi.Location = new System.Drawing.Point(6, 348);
            this.pnlPageNavi.Name = "pnlPageNavi";
            this.pnlPageNavi.Size = new System.Drawing.Size(295, 25);
            this.pnlPageNavi.TabIndex = 35;
            // 
            // lblPage
            // 
            this.lblPage.BackColor = System.Drawing.Color.White;
            this.lblPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPage.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The -1 offsets overlap each control's single-pixel border with the panel border and
            // its neighbours, so the buttons and page label meet without double lines.
            this.lblPage.Location = new System.Drawing.Point(58, -1);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(177, 25);
            this.lblPage.TabIndex = 35;
            this.lblPage.Text = "";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrev
            // 
            this.btnPrev.AutoSize = true;
            this.btnPrev.Enabled = false;
            this.btnPrev.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The buttons chain left to right (First at -1, Prev at 28, label 58 to 235, Next at
            // 234, Last at 263), each overlapping the next by one pixel; resizing one means
            // shifting the rest.
            this.btnPrev.Location = new System.Drawing.Point(28, -1);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(31, 25);
            this.btnPrev.TabIndex = 42;
            this.btnPrev.Text = "";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.Enabled = false;
            this.btnNext.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(234, -1);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(31, 25);
            this.btnNext.TabIndex = 41;
            this.btnNext.Text = "";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.AutoSize = true;
            this.btnFirst.Enabled = false;
            this.btnFirst.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.Location = new System.Drawing.Point(-1, -1);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(31, 25);
            this.btnFirst.TabIndex = 39;
            this.btnFirst.Text = "";
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.AutoSize = true;
            this.btnLast.Enabled = false;
            this.btnLast.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.Location = new System.Drawing.Point(263, -1);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(31, 25);
            this.btnLast.TabIndex = 38;
            this.btnLast.Text = "";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // pbxMain
            // 
            this.pbxMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbxMain.BackgroundImage")));
            this.pbxMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // ErrorImage is shown if loading a picture fails, and InitialImage while an
            // asynchronous load is in progress; both use the same placeholder.
            this.pbxMain.ErrorImage = global::JPG_to_Word_Converter.Properties.Resources.NoImage;
            this.pbxMain.InitialImage = global::JPG_to_Word_Converter.Properties.Resources.NoImage;
            this.pbxMain.Location = new System.Drawing.Point(6, 19);
            this.pbxMain.Name = "pbxMain";
            this.pbxMain.Size = new System.Drawing.Size(295, 323);
            // StretchImage scales the picture to 295 x 323 regardless of its proportions, so pages
            // whose shape differs from this box appear distorted in the preview.
            this.pbxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMain.TabIndex = 0;
            this.pbxMain.TabStop = false;
            // 
            // gbxAutoOption
            // 
            this.gbxAutoOption.Controls.Add(this.btnHelpAutoOption);
            this.gbxAutoOption.Controls.Add(this.cbxAutoOption);
            this.gbxAutoOption.Location = new System.Drawing.Point(12, 410);
            this.gbxAutoOption.Name = "gbxAutoOption";
            this.gbxAutoOption.Size = new System.Drawing.Size(155, 55);
            this.gbxAutoOption.TabIndex = 28;
            this.gbxAutoOption.TabStop = false;
            // 
            // btnHelpAutoOption
            // 
            this.btnHelpAutoOption.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.btnHelpAutoOption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelpAutoOption.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpAutoOption.Location = new System.Drawing.Point(128, 22);
            this.btnHelpAutoOption.Name = "btnHelpAutoOption";
            this.btnHelpAutoOption.Size = new System.Drawing.Size(21, 21);
            this.btnHelpAutoOption.TabIndex = 25;
            this.btnHelpAutoOption.TabStop = false;
            this.btnHelpAutoOption.UseVisualStyleBackColor = true;
            this.btnHelpAutoOption.Click += new System.EventHandler(this.btnHelpAutoOption_Click);
            // 
            // cbxAutoOption
            // 
            this.cbxAutoOption.Checked = true;
            this.cbxAutoOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAutoOption.Location = new System.Drawing.Point(6, 16);
            this.cbxAutoOption.Name = "cbxAutoOption";
            this.cbxAutoOption.Size = new System.Drawing.Size(110, 30);
            this.cbxAutoOption.TabIndex = 0;
            this.cbxAutoOption.Text = "";
            this.cbxAutoOption.UseVisualStyleBackColor = true;
            // 
            // gbxBottomInfo
            // 
            this.gbxBottomInfo.Controls.Add(this.lblBottomInfo);
            // The bottom info box ends at y 519 + 48 = 567, leaving 12 pixels to the client height
            // of 579, matching the side margins.
            this.gbxBottomInfo.Location = new System.Drawing.Point(12, 519);
            this.gbxBottomInfo.Name = "gbxBottomInfo";
            this.gbxBottomInfo.Size = new System.Drawing.Size(687, 48);
            this.gbxBottomInfo.TabIndex = 30;
            this.gbxBottomInfo.TabStop = false;
            this.gbxBottomInfo.Text = "";
            // 
            // lblBottomInfo
            // 
            this.lblBottomInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBottomInfo.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBottomInfo.Location = new System.Drawing.Point(6, 16);
            this.lblBottomInfo.Name = "lblBottomInfo";
            this.lblBottomInfo.Size = new System.Drawing.Size(675, 22);
            this.lblBottomInfo.TabIndex = 30;
            this.lblBottomInfo.Text = "";
            // 
            // btnWordFileMake
            // 
            this.btnWordFileMake.AutoSize = true;
            this.btnWordFileMake.BackgroundImage = global::JPG_to_Word_Converter.Properties.Resources.WordMake;
            this.btnWordFileMake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWordFileMake.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWordFileMake.Location = new System.Drawing.Point(6, 13);
            this.btnWordFileMake.Name = "btnWordFileMake";
            this.btnWordFileMake.Size = new System.Drawing.Size(295, 27);
            this.btnWordFileMake.TabIndex = 32;
            this.btnWordFileMake.Text = "";
            this.btnWordFileMake.UseVisualStyleBackColor = true;
            this.btnWordFileMake.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // gbxMake
            // 
            this.gbxMake.Controls.Add(this.btnWordFileMake);
            this.gbxMake.Location = new System.Drawing.Point(392, 81);
            this.gbxMake.Name = "gbxMake";
            this.gbxMake.Size = new System.Drawing.Size(307, 47);
            this.gbxMake.TabIndex = 100;
            this.gbxMake.TabStop = false;
            // 
            // gbxTopInfo
            // 
            this.gbxTopInfo.Controls.Add(this.lblTopInfo);
            this.gbxTopInfo.Location = new System.Drawing.Point(12, 27);
            this.gbxTopInfo.Name = "gbxTopInfo";
            this.gbxTopInfo.Size = new System.Drawing.Size(687, 48);
            this.gbxTopInfo.TabIndex = 32;
            this.gbxTopInfo.TabStop = false;
            // 
            // lblTopInfo
            // 
            this.lblTopInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTopInfo.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTopInfo.Location = new System.Drawing.Point(6, 16);
            this.lblTopInfo.Name = "lblTopInfo";
            this.lblTopInfo.Size = new System.Drawing.Size(675, 22);
            this.lblTopInfo.TabIndex = 30;
            this.lblTopInfo.Text = "";
            this.lblTopInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WorkTimer
            // 
            this.WorkTimer.Interval = 5000;
            this.WorkTimer.Tick += new System.EventHandler(this.WorkTimer_Tick);
            // 
            // ClockTimer
            // 
            this.ClockTimer.Interval = 1000;
            this.ClockTimer.Tick += new System.EventHandler(this.ClockTimer_Tick);
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMenu1,
            this.tsmiMenu2,
            this.tsmiMenu3});
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(711, 24);
            this.mnsMain.TabIndex = 101;
            this.mnsMain.Text = "";
            // 
            // tsmiMenu1
            // 
            this.tsmiMenu1.Image = global::JPG_to_Word_Converter.Properties.Resources.Menu1;
            this.tsmiMenu1.Name = "tsmiMenu1";
            this.tsmiMenu1.Size = new System.Drawing.Size(77, 20);
            this.tsmiMenu1.Text = "";
            this.tsmiMenu1.Click += new System.EventHandler(this.OnMenuButtonClick);
            // 
            // tsmiMenu2
            // 
            this.tsmiMenu2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMenu2_1,
            this.tsmiMenu2_2,
            this.tsmiMenu2_3});
            this.tsmiMenu2.Image = global::JPG_to_Word_Converter.Properties.Resources.Menu2;
            this.tsmiMenu2.Name = "tsmiMenu2";
            this.tsmiMenu2.Size = new System.Drawing.Size(53, 20);
            this.tsmiMenu2.Text = "";
            // 
            // tsmiMenu2_1
            // 
            this.tsmiMenu2_1.Enabled = false;
            this.tsmiMenu2_1.Image = global::JPG_to_Word_Converter.Properties.Resources.Menu2_1;
            this.tsmiMenu2_1.Name = "tsmiMenu2_1";
            this.tsmiMenu2_1.Size = new System.Drawing.Size(103, 22);
            this.tsmiMenu2_1.Text = "";
            this.tsmiMenu2_1.Click += new System.EventHandler(this.tsmiMenu2_1_Click);
            // 
            // tsmiMenu2_2
            // 
            this.tsmiMenu2_2.Enabled = false;
            this.tsmiMenu2_2.Image = global::JPG_to_Word_Converter.Properties.Resources.Menu2_2;
            this.tsmiMenu2_2.Name = "tsmiMenu2_2";
            this.tsmiMenu2_2.Size = new System.Drawing.Size(103, 22);
            this.tsmiMenu2_2.Text = "";
            this.tsmiMenu2_2.Click += new System.EventHandler(this.tsmiMenu2_2_Click);
            // 
            // tsmiMenu2_3
            // 
            this.tsmiMenu2_3.Image = global::JPG_to_Word_Converter.Properties.Resources.Menu2_3;
            this.tsmiMenu2_3.Name = "tsmiMenu2_3";
            this.tsmiMenu2_3.Size = new System.Drawing.Size(103, 22);
            this.tsmiMenu2_3.Text = "";
            this.tsmiMenu2_3.Click += new System.EventHandler(this.mnuPdfOptions_Click);
            // 
            // tsmiMenu3
            // 
            this.tsmiMenu3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMenu3_1,
            this.tsmiMenu3_2,
            this.tsmiMenu3_3,
            this.tsmiMenu3_4});
            this.tsmiMenu3.Image = global::JPG_to_Word_Converter.Properties.Resources.Help;
            this.tsmiMenu3.Name = "tsmiMenu3";
            this.tsmiMenu3.Size = new System.Drawing.Size(60, 20);
            this.tsmiMenu3.Text = "";
            // 
            // tsmiMenu3_1
            // 
            this.tsmiMenu3_1.Name = "tsmiMenu3_1";
            this.tsmiMenu3_1.Size = new System.Drawing.Size(135, 22);
            this.tsmiMenu3_1.Text = "";
            this.tsmiMenu3_1.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // tsmiMenu3_2
            // 
            this.tsmiMenu3_2.Name = "tsmiMenu3_2";
            this.tsmiMenu3_2.Size = new System.Drawing.Size(135, 22);
            this.tsmiMenu3_2.Text = "";
            this.tsmiMenu3_2.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // tsmiMenu3_3
            // 
            this.tsmiMenu3_3.Name = "tsmiMenu3_3";
            this.tsmiMenu3_3.Size = new System.Drawing.Size(135, 22);
            this.tsmiMenu3_3.Text = "";
            this.tsmiMenu3_3.Click += new System.EventHandler(this.mnuInfo_Click);
            // 
            // tsmiMenu3_4
            // 
            this.tsmiMenu3_4.Name = "tsmiMenu3_4";
            this.tsmiMenu3_4.Size = new System.Drawing.Size(135, 22);
            this.tsmiMenu3_4.Text = "";
            this.tsmiMenu3_4.Click += new System.EventHandler(this.mnuSupport_Click);
            // 
            // BWorker1
            // 
            this.BWorker1.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread, so its handler must not touch these controls
            // directly; RunWorkerCompleted is raised back on the thread that called
            // RunWorkerAsync, which is the place for UI updates.
            this.BWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BWorker1_DoWork);
            this.BWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BWorker1_RunWorkerCompleted);
            // 
            // BWorker2
            // 
            this.BWorker2.WorkerSupportsCancellation = true;
            this.BWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BWorker2_DoWork);
            this.BWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BWorker2_RunWorkerCompleted);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 579);
            // The menu strip is added first so it is docked before the group boxes; the boxes use
            // absolute positions that start at y = 27, just below the 24-pixel-high menu.
            this.Controls.Add(this.mnsMain);
            this.Controls.Add(this.gbxTopInfo);
            this.Controls.Add(this.gbxMake);
            this.Controls.Add(this.gbxBottomInfo);
            this.Controls.Add(this.gbxAutoOption);
            this.Controls.Add(this.gbxPreview);
            this.Controls.Add(this.gbxMode);
            this.Controls.Add(this.gbxDocument);
            this.Controls.Add(this.gbxImageOption);
            this.Controls.Add(this.gbxImageOpen);
            this.Controls.Add(this.gbxScanner);
            // FixedSingle with MaximizeBox off keeps the client area at 711 x 579, so the absolute
            // positions below are never re-flowed by a resize.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JPG to Word Converter 1.5.7";
            // Activated fires each time the window regains focus, for example after a dialog
            // closes, not just once at startup; Load is the one-time hook.
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.gbxScanner.ResumeLayout(false);
            this.gbxImageOpen.ResumeLayout(false);
            this.gbxImageOption.ResumeLayout(false);
            this.gbxImageExtra.ResumeLayout(false);
            // PerformLayout after ResumeLayout(false) is needed for containers holding AutoSize
            // children, so their sizes are computed once all properties are in place.
            this.gbxImageExtra.PerformLayout();
            this.gbxImageFilter.ResumeLayout(false);
            this.gbxImageFilter.PerformLayout();
            this.gbxDocument.ResumeLayout(false);
            this.gbxLevel.ResumeLayout(false);
            this.gbxLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevel)).EndInit();
            this.gbxDocOption.ResumeLayout(false);
            this.gbxDocOption.PerformLayout();
            this.gbxListSelect.ResumeLayout(false);
            this.gbxListSelect.PerformLayout();
            this.gbxMode.ResumeLayout(false);
            this.gbxMode.PerformLayout();
            this.gbxPreview.ResumeLayout(false);
            this.pnlPageNavi.ResumeLayout(false);
            this.pnlPageNavi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMain)).EndInit();
            this.gbxAutoOption.ResumeLayout(false);
            this.gbxBottomInfo.ResumeLayout(false);
            this.gbxMake.ResumeLayout(false);
            this.gbxMake.PerformLayout();
            this.gbxTopInfo.ResumeLayout(false);
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            // ResumeLayout(false) followed by PerformLayout lays out the form once, after all
            // child containers have resumed.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
