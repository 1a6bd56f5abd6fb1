/*
 * Lets the user pick an image or PDF file, check that it can be read, and display its first page.
 * The rest of the form handles startup, closing and button chaining around that. SelectFile_Click
 * clears the work folder, reads the file and, for PDFs, prompts for a password when needed and
 * picks a render resolution from the first page size. It then counts pages and shows page 0. The
 * constructor stores the result of a startup check that WorkTimer_Tick later reads once. Closing
 * the form shows a message that can open a help page.
 */
namespace JPG_to_Word_Converter
{
    using iTextSharp.text.pdf;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Management;
    using System.Runtime.InteropServices;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml;
    using WIA;
 



    public partial class frmMain : Form
    {
        /// <summary>
        /// Render resolution, set in SelectFile_Click only for PDF files: 150 by default, or 72
        /// when the first page is large. Non-PDF files leave the previous value in place.
        /// </summary>
        private int renderDpi;
        private int currentPage;
        private IContainer components;
        private GroupBox gbxScanner;
        private Button btnWordFileMake;
        private Button btnScannerSelect;
        private GroupBox gbxImageOpen;
        private GroupBox gbxListSelect;
        private RadioButton rbnMode2;
        private GroupBox gbxImageOption;
        private RadioButton rbnMode1;
        private Button btnDocumentApply;
        private GroupBox gbxImageExtra;
        private GroupBox gbxImageFilter;
        private TrackBar tbLevel;
        private GroupBox gbxDocument;
        private GroupBox gbxLevel;
        private GroupBox gbxDocOption;
        private CheckBox cbxExtraOption;
        private string outputPath;
        /// <summary>
        /// Reset to 0 at the start of every file selection, so a cancelled or failed selection
        /// leaves it at 0. It is only set from GetPageCount after the file has been read.
        /// </summary>
        private int pageCount;
        private string formatList;
        private string levelDescription;
        private string previousDefaultPrinter;
        private string workFolder;
        private string converterPrinterFolder;
        /// <summary>
        /// Cleared for each PDF before it is opened, and filled from the password dialog when one
        /// is needed. It is then passed to GetPageCount along with the file name.
        /// </summary>
        private string pdfPassword;
        private string currentImageName;
        private string metadataCsvFile;
        private string metadataHtmlFile;
        private string groupFile;
        private string languageName;
        private string sTempTiff;
        private string sTempPng;
        private string sTempPdf;
        private string sPrinterExePath;
        private string sDocumentsFile;
        private static bool startupSuppressed;
        private static string staticSetting1;
        private string identifierText;
        public static string sKey;
        public static string sEMail;
        public static bool Cancelled;
        private uint progressPercent;
        public static bool Registered;
        private uint groupStartPage;
        private string valueName;
        public static string sTempPath;
        private string sAppDataFolder;
        private string outputFile1;
        private string outputFile2;
        private string outputFile3;
        private string outputFile4;
        private string outputFile5;
        public static bool frmActivated;
        private frmProgress progressForm;
        private bool startupCheckPassed;
        private uint copiedPage;
        private uint renderedPage;
        private static bool updateChecked;
        public static bool SetPDFSettings;
        public static string sLicenseFile;
        public static readonly string sUniversalConverterPrinterName;
        private frmProgress renderProgressForm;
        private static string sWordPadPath;
        private static string sWordPath;
        private Stopwatch stopwatch = new Stopwatch();
        private bool bActivatedBuild;
        private bool bCheckOnline = true;
        private bool bOfflineMode;
        private static bool qqpkoh3ukC;
        public static Process Process;
        internal static XmlDocument settingsXml;
        internal static readonly Uri helpBaseUri;
        private static readonly string baseAddress;
        private static readonly Uri updateUri;
        public static readonly Uri urlPurchase;
        private Label lblLevelMax;
        private ComboBox cmbListSelect;
        private Button btnScanStart;
        private CheckBox cbxOption1;
        private CheckBox cbxOption2;
        private Button btnImageOpen;
        private GroupBox gbxPreview;
        private Button btnHelpExtraOption;
        private Button btnHelpOption5;
        private CheckBox cbxOption3;
        private CheckBox cbxOption4;
        private CheckBox cbxOption5;
        private CheckBox cbxDocOption1;
        private CheckBox cbxDocOption2;
        private Label lblLevelMid;
        private Button btnHelpOption1;
        private Button btnHelpDocument;
        private GroupBox gbxAutoOption;
        private CheckBox cbxAutoOption;
        private Label lblLevelMin;
        private Label lblLevel;
        private Label lblListSelect;
        private GroupBox gbxBottomInfo;
        private Label lblPage;
        private Button btnHelpLevel;
        private Button btnHelpListSelect;
        private Button btnPrev;
        private GroupBox gbxMake;
        private GroupBox gbxTopInfo;
        private Label lblBottomInfo;
        private GroupBox gbxMode;
        private PictureBox pbxMain;
        private Panel pnlPageNavi;
        private Button btnNext;
        private Button btnFirst;
        private Button btnLast;
        private Button btnHelpAutoOption;
        private Label lblTopInfo;
        private FolderBrowserDialog fbdSave;
        private Timer WorkTimer;
        private Timer ClockTimer;
        private OpenFileDialog ofdImage;
        private MenuStrip mnsMain;
        private ToolStripMenuItem tsmiMenu2_1;
        private ToolStripMenuItem tsmiMenu1;
        private ToolStripMenuItem tsmiMenu2;
        private ToolStripMenuItem tsmiMenu2_3;
        private ToolStripMenuItem tsmiMenu3;
        private ToolStripMenuItem tsmiMenu3_1;
        private ToolStripMenuItem tsmiMenu3_2;
        private ToolStripMenuItem tsmiMenu2_2;
        private ToolStripMenuItem tsmiMenu3_3;
        private ToolStripMenuItem tsmiMenu3_4;
        private BackgroundWorker BWorker1;
        private BackgroundWorker BWorker2;

        /// <summary>
        /// Win32 call that makes the named printer the system default; it returns false on failure.
        /// </summary>
        [DllImport("Winspool.drv", EntryPoint="SetDefaultPrinter", ExactSpelling=false)]
        private static extern bool SetDefaultPrinter(string printerName);
        /// <summary>
        /// Win32 call that reports connection flags through the out parameter; the reserved
        /// argument is passed as 0 by convention.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint="InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int flags, int reserved);

        /// <summary>
        /// InitializeRuntime runs before every other step, including the GetString lookups that
        /// fill valueName and identifierText. Two separate frmProgress instances are kept, one of
        /// them in renderProgressForm.
        /// </summary>
        public frmMain()
        {
            InitializeRuntime();
            this.valueName = GetString(1454);
            this.identifierText = GetString(1464);
            this.progressForm = new frmProgress();
            // The startup check runs once, here in the constructor, and WorkTimer_Tick only reads its
            // stored result.
            this.startupCheckPassed = Check_Connection();
            this.renderProgressForm = new frmProgress();
            this.components = null;
            RegisterInstance(this);
            InitializeComponent();
        }

        /// <summary>
        /// Works as a one-shot delay: pending work runs at most once per tick, and the timer is
        /// stopped every time regardless. The enabled check means a tick delivered after the timer
        /// was stopped elsewhere does no work.
        /// </summary>
        private void WorkTimer_Tick(object sender, EventArgs e)
        {
            if (this.startupCheckPassed && (!startupSuppressed) && IsTimerEnabled(this.WorkTimer))
            {
                ProcessPendingWork();
            }
            StopTimer(this.WorkTimer);
            // Menu items 2_1 and 2_2 are enabled and shown only when not registered. When
            // Registered is true, this handler leaves them as they were.
            if (!Registered)
            {
                SetMenuItemEnabled(this.tsmiMenu2_1, true);
                SetMenuItemVisible(this.tsmiMenu2_1, true);
                SetMenuItemEnabled(this.tsmiMenu2_2, true);
                SetMenuItemVisible(this.tsmiMenu2_2, true);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            SetControlText(this, GetApplicationTitle());
            SetFormIcon(this, GetAppIcon());
        }

        /// <summary>
        /// The message joins resource strings and the application title, with two newlines between
        /// parts to leave blank lines. The handler takes plain EventArgs and sets no cancel flag,
        /// so closing goes ahead whether OK or Cancel is chosen.
        /// </summary>
        private void frmMain_FormClosing(object sender, EventArgs e)
        {
            bool openHelp = System.Windows.Forms.DialogResult.OK == ShowMessageBox(JoinStrings(new string[]
            {
                GetString(1474), GetNewLine(), GetNewLine(),
                GetString(1694), GetNewLine(), GetNewLine(),
                GetApplicationTitle(), GetString(1980), GetNewLine(), GetNewLine(),
                GetString(2338), GetNewLine(), GetNewLine(),
                GetString(2848)
            }), GetString(2994), MessageBoxButtons.OKCancel);
            if (openHelp)
            {
                // On OK, the help address is built by appending a resource string to helpBaseUri
                // and then opened.
                OpenDocument(ConcatValues(UriToString(helpBaseUri), GetString(3006)));
            }
        }

        /// <summary>
        /// Forwards to btnConvert_Click with the same sender and event arguments.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            btnConvert_Click(sender, e);
        }

        /// <summary>
        /// Part of a chain: button2 activates btnDocumentApply, which in turn activates
        /// btnWordFileMake.
        /// </summary>
        private void btnDocumentApply_Click(object sender, EventArgs e)
        {
            ActivateButton(this.btnWordFileMake);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ActivateButton(this.btnDocumentApply);
        }

        private void SelectFile_Click(object sender, EventArgs e)
        {
            PdfReader reader = null;

            // Controls are disabled first and re-enabled only on the final line, so every early
            // return leaves them disabled.
            UpdateControls(false);
            this.pageCount = 0;
            // A fresh dialog is created for each selection, with its file name cleared before it
            // is shown.
            this.ofdImage = new OpenFileDialog();
            SetDialogFileName(this.ofdImage, null);
            SetDialogFilter(this.ofdImage, GetString(3018));
            SetDialogTitle(this.ofdImage, GetString(3076));
            if (System.Windows.Forms.DialogResult.OK != ShowFileDialog(this.ofdImage))
            {
                // On cancel the file name is cleared again so no stale path remains.
                SetDialogFileName(this.ofdImage, null);
                return;
            }
            if (!FileExists(GetDialogFileName(this.ofdImage)))
            {
                ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.ofdImage)));
                return;
            }
            EnsureDirectory(sTempPath);
            // An existing work folder is deleted and any error is swallowed. The check after that
            // catches a failed deletion, which shows an error and stops.
            if (DirectoryExists(this.workFolder))
            {
                try
                {
                    DeleteDirectory(this.workFolder);
                }
                catch (Exception)
                {
                }
                if (DirectoryExists(this.workFolder))
                {
                    ShowError(JoinStrings(new string[] { frmMain.clsMessages.sFolderCreateFail, sTempPath, GetString(3574), GetNewLine(), GetString(3580) }));
                    return;
                }
            }
            // Every file type is read here first, before any PDF-specific handling.
            if (!ReadImageFromDiskIsComplete(GetDialogFileName(this.ofdImage)))
            {
                ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.ofdImage)));
                return;
            }
            // The extension is lowercased and trimmed before it is compared with a resource
            // string. Only matching files go through the password probe and the resolution choice.
            if (StringsEqual(GetString(3738), TrimText(ToLowerText(GetFileExtension(GetDialogFileName(this.ofdImage))))))
            {
                this.pdfPassword = string.Empty;
                try
                {
                    // The first open uses no password and serves only as a probe. On success the
                    // reader is closed at once.
                    reader = new PdfReader(GetDialogFileName(this.ofdImage));
                    CloseReader(reader);
                }
                catch (iTextSharp.text.pdf.BadPasswordException)
                {
                    // The constructor threw, so reader may still be null, which is why closing it
                    // sits inside its own empty catch.
                    try
                    {
                        CloseReader(reader);
                    }
                    catch
                    {
                    }
                    frmPassword password = new frmPassword();
                    password.sFile = GetDialogFileName(this.ofdImage);
                    ShowOwnedDialog(password, this);
                    // An empty password entry aborts the selection with a read error.
                    if (IsEmptyText(GetControlText(password.txtPassword)))
                    {
                        ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.ofdImage)));
                        return;
                    }
                    this.pdfPassword = GetControlText(password.txtPassword);
                    try
                    {
                        // The password is turned into bytes using GetTextEncoding. Any failure
                        // here, such as a wrong password, closes the reader and stops with a read
                        // error.
                        reader = new PdfReader(GetDialogFileName(this.ofdImage), GetBytes(GetTextEncoding(), this.pdfPassword));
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
                        ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.ofdImage)));
                        return;
                    }
                }
                catch (Exception)
                {
                    // Any other failure while opening without a password is reported as a read
                    // error.
                    try
                    {
                        CloseReader(reader);
                    }
                    catch
                    {
                    }
                    ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.ofdImage)));
                    return;
                }
                // The area of the first page in PDF units is compared with 2,073,600. For example,
                // 612 by 792 gives 484,704, which is below the limit and keeps 150 dpi. 2000 by
                // 1200 gives 2,400,000, which exceeds it and selects 72 dpi.
                bool largePage = 0x1fa400 < RoundValue(GetWidth(GetPageSize(reader, 1)) * GetHeight(GetPageSize(reader, 1)));
                CloseReader(reader);
                this.renderDpi = 150;
                if (largePage)
                {
                    this.renderDpi = 72;
                }
            }
            // The count uses pdfPassword, which is empty for unprotected PDFs. A count of zero or
            // below is treated as a read failure.
            this.pageCount = GetPageCount(GetDialogFileName(this.ofdImage), this.pdfPassword);
            if (0 >= this.pageCount)
            {
                ShowError(ConcatValues(frmMain.clsMessages.sFileReadFail, GetDialogFileName(this.ofdImage)));
                return;
            }
            // Shows the first page, at zero-based index 0, before the controls are enabled again.
            SelectPage(0);
            UpdateControls(true);
        }


    }
}
