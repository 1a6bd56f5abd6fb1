namespace JPG_to_Word_Converter
{
    using iTextSharp.text.pdf;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml;
    using WIA;
 



    public partial class frmMain : Form
    {
        private int renderDpi;
        private int intSetting;
        private IContainer components;
        private GroupBox groupBox1;
        private Button button1;
        private Button button2;
        private GroupBox groupBox2;
        private GroupBox groupBox9;
        private RadioButton radioButton2;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private Button button3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private TrackBar trackBar1;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private CheckBox checkBox1;
        private string outputPath;
        private int pageCount;
        private string setting1;
        private string setting2;
        private string setting3;
        private string workFolder;
        private string setting4;
        private string pdfPassword;
        private string setting5;
        private string setting6;
        private string setting7;
        private string setting8;
        private string setting9;
        private string setting10;
        private string setting11;
        private string setting12;
        private string setting13;
        private string setting14;
        private static bool startupSuppressed;
        private static string staticSetting1;
        private string identifierText;
        public static string sKey;
        public static string sEMail;
        public static bool Cancelled;
        private uint counter1;
        public static bool Registered;
        private uint counter2;
        private string valueName;
        public static string sTempPath;
        private string setting15;
        private string setting16;
        public static bool frmActivated;
        private frmProgress progressForm;
        private bool startupCheckPassed;
        private uint counter3;
        private uint counter4;
        private static bool staticFlag;
        public static bool SetPDFSettings;
        public static string sLicenseFile;
        public static readonly string sUniversalConverterPrinterName;
        private frmProgress secondProgressForm;
        private static string staticSetting2;
        public static Process Process;
        private static XmlDocument settingsXml;
        private static readonly Uri helpBaseUri;
        private static readonly string baseAddress;
        private static readonly Uri secondaryUri;
        public static readonly Uri urlPurchase;
        private Label label1;
        private ComboBox comboBox1;
        private Button button4;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private Button button5;
        private GroupBox groupBox11;
        private Button button6;
        private Button button7;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private Label label2;
        private Button button8;
        private Button button9;
        private GroupBox groupBox12;
        private CheckBox checkBox9;
        private Label label3;
        private Label label4;
        private Label label5;
        private GroupBox groupBox13;
        private Label label6;
        private Button button10;
        private Button button11;
        private Button button12;
        private GroupBox groupBox14;
        private GroupBox groupBox15;
        private Label label7;
        private GroupBox groupBox10;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Button button13;
        private Button button14;
        private Button button15;
        private Button button16;
        private Label label8;
        private FolderBrowserDialog folderBrowserDialog1;
        private Timer timer1;
        private Timer timer2;
        private OpenFileDialog openFileDialog1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker backgroundWorker2;

        [DllImport("Winspool.drv", EntryPoint="SetDefaultPrinter", ExactSpelling=false)]
        private static extern bool SetDefaultPrinter(string printerName);
        [DllImport("wininet.dll", EntryPoint="InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int flags, int reserved);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmMain()
        {
            InitializeRuntime();
            this.valueName = (string) GetString(1454);
            this.identifierText = (string) GetString(1464);
            this.progressForm = new frmProgress();
            // The startup check runs once, here in the constructor, and timer1_Tick only reads its
            // stored result.
            this.startupCheckPassed = CheckStartupState();
            this.secondProgressForm = new frmProgress();
            this.components = null;
            RegisterInstance(this);
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The pending work runs at most once. The timer is stopped right after, whether or not
            // the work ran, so later ticks never repeat it.
            if (this.startupCheckPassed && (!startupSuppressed) && IsTimerEnabled(this.timer1))
            {
                ProcessPendingWork();
            }
            StopTimer(this.timer1);
            // These two menu items are switched on and shown only when the product is not
            // registered. A registered copy leaves them in their designer state.
            if (!Registered)
            {
                SetMenuItemEnabled(this.toolStripMenuItem1, true);
                SetMenuItemVisible(this.toolStripMenuItem1, true);
                SetMenuItemEnabled(this.toolStripMenuItem8, true);
                SetMenuItemVisible(this.toolStripMenuItem8, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmMain_Load(object sender, EventArgs e)
        {
            SetControlText(this, GetApplicationTitle());
            ApplyFormValue(this, GetFormValue());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmMain_FormClosing(object sender, EventArgs e)
        {
            // Closing never gets cancelled here. The message box only decides whether the help
            // page opens as the form goes away.
            bool flag = System.Windows.Forms.DialogResult.OK == ShowMessageBox(JoinStrings(new string[]
            {
                (string) GetString(1474), (string) GetNewLine(), (string) GetNewLine(),
                (string) GetString(1694), (string) GetNewLine(), (string) GetNewLine(),
                (string) GetApplicationTitle(), (string) GetString(1980), (string) GetNewLine(), (string) GetNewLine(),
                (string) GetString(2338), (string) GetNewLine(), (string) GetNewLine(),
                (string) GetString(2848)
            }), GetString(2994), MessageBoxButtons.OKCancel);
            if (flag)
            {
                OpenDocument(ConcatValues(UriToString(helpBaseUri), GetString(3006)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button1_Click(object sender, EventArgs e)
        {
            PerformMainAction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button3_Click(object sender, EventArgs e)
        {
            ActivateButton(this.button1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button2_Click(object sender, EventArgs e)
        {
            ActivateButton(this.button3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectFile_Click(object sender, EventArgs e)
        {
            PdfReader reader = null;

            // Every early return below leaves these controls disabled. They are enabled again only
            // after a document loads with at least one page.
            SetControlsEnabled(false);
            // The page count is reset before the dialog opens, so a cancelled or failed pick
            // leaves a count of zero.
            this.pageCount = 0;
            this.openFileDialog1 = new OpenFileDialog();
            SetDialogValue(this.openFileDialog1, null);
            SetDialogFilter(this.openFileDialog1, GetString(3018));
            SetDialogTitle(this.openFileDialog1, GetString(3076));
            if (System.Windows.Forms.DialogResult.OK != ShowFileDialog(this.openFileDialog1))
            {
                SetDialogValue(this.openFileDialog1, null);
                return;
            }
            if (!FileExists(GetDialogFileName(this.openFileDialog1)))
            {
                ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.openFileDialog1)));
                return;
            }
            // The temporary root must exist before the work folder inside it is cleared.
            EnsureDirectory(sTempPath);
            if (DirectoryExists(this.workFolder))
            {
                // A failed delete is ignored here. The existence check that follows decides
                // whether loading can go on.
                try
                {
                    DeleteDirectory(this.workFolder);
                }
                catch (Exception)
                {
                }
                // If any of the old work folder survives, stop rather than mix its files with
                // pages from the new document.
                if (DirectoryExists(this.workFolder))
                {
                    ShowError(JoinStrings(new string[] { frmMain.clsMessages.sFolderCreateFail, sTempPath, (string) GetString(3574), (string) GetNewLine(), (string) GetString(3580) }));
                    return;
                }
            }
            if (!IsFileReadable(GetDialogFileName(this.openFileDialog1)))
            {
                ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.openFileDialog1)));
                return;
            }
            // Only files whose trimmed, lower-cased extension matches this string go through the
            // password probe and the resolution choice. Other files keep whatever renderDpi and
            // pdfPassword the previous pick left behind.
            if (StringsEqual(GetString(3738), TrimText(ToLowerText(GetFileExtension(GetDialogFileName(this.openFileDialog1))))))
            {
                // The password is cleared before each probe, so a password from an earlier file is
                // never reused.
                this.pdfPassword = string.Empty;
                try
                {
                    // This open only probes whether the file can be read without a password. The
                    // reader is closed at once.
                    reader = new PdfReader((string) GetDialogFileName(this.openFileDialog1));
                    CloseReader(reader);
                }
                catch (iTextSharp.text.exceptions.BadPasswordException)
                {
                    try
                    {
                        CloseReader(reader);
                    }
                    catch
                    {
                    }
                    frmPassword password = new frmPassword();
                    password.sFile = (string) GetDialogFileName(this.openFileDialog1);
                    ShowOwnedDialog(password, this);
                    // An empty password box counts as the user giving up, and the file is reported
                    // as unreadable.
                    if (IsEmptyText(GetControlText(password.txtPassword)))
                    {
                        ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.openFileDialog1)));
                        return;
                    }
                    this.pdfPassword = (string) GetControlText(password.txtPassword);
                    try
                    {
                        // The password is turned into bytes with the chosen text encoding, and the
                        // reader opens with those bytes as the password.
                        reader = new PdfReader((string) GetDialogFileName(this.openFileDialog1), (byte[]) GetBytes(GetTextEncoding(), this.pdfPassword));
                    }
                    catch (Exception)
                    {
                        try
                        {
                            CloseReader(reader);
                        }
                        catch
                        {
                        }
                        ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.openFileDialog1)));
                        return;
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        CloseReader(reader);
                    }
                    catch
                    {
                    }
                    ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.openFileDialog1)));
                    return;
                }
                // The area of page 1 is its width times its height, in PDF page units, and it is
                // compared with 0x1fa400 (2,073,600). For example, a 595 x 842 page has an area of
                // about 500,990, so it stays at 150 dpi. Only page 1 is measured; the other pages
                // get the same resolution.
                bool flag = 0x1fa400 < RoundValue(GetWidth(GetPageSize(reader, 1)) * GetHeight(GetPageSize(reader, 1)));
                // Large pages render at 72 dpi and everything else at 150 dpi. This keeps the
                // rendered bitmaps of big pages smaller.
                this.renderDpi = 150;
                if (flag)
                {
                    this.renderDpi = 72;
                }
            }
            // The password is empty for files that needed none, and also for files that skipped
            // the PDF branch. A count of zero or less means the load failed.
            this.pageCount = LoadDocument((string) GetDialogFileName(this.openFileDialog1), this.pdfPassword);
            bool flag2 = 0 >= this.pageCount;
            if (flag2)
            {
                ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.openFileDialog1)));
                return;
            }
            // Once loading succeeds, the first page (index 0) is selected before the controls are
            // enabled again.
            SelectPage(0);
            SetControlsEnabled(true);
        }


    }
}
