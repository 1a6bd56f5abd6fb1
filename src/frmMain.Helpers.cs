using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using JPG_to_Word_Converter.Properties;

namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The messages that end in ": " are meant to have a path appended, as ConcatValues does
        /// when a scan cannot be read.
        /// </summary>
        public static class clsMessages
        {
            public static string sFileReadFail = "Unable to read the file: ";
            public static string sFolderCreateFail = "Unable to create a working folder in: ";
            public static string sFolderLocateFail = "Unable to locate the folder: ";
            public static string sFileBusy = "The file is in use by another program: ";
            public static string sWriteFail = "Unable to write the file: ";
            public static string sFilesMissing = "Some of the program's files are missing. Please reinstall the program.";
            public static string sPermissionDenied = "Permission denied. Please run the program with the rights to write its settings.";
            public static string sFatalErr = "An unexpected error occurred. Please restart the program.";
        }

        /// <summary>
        /// The addresses and the converter printer's name come from the program's settings.
        /// </summary>
        static frmMain()
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // new Uri throws on a missing key. A throw in a static constructor makes every later
            // use of frmMain fail with TypeInitializationException, so all three address keys must
            // be present.
            helpBaseUri = new Uri(settings["HelpUrl"]);
            updateUri = new Uri(settings["UpdateUrl"]);
            urlPurchase = new Uri(settings["PurchaseUrl"]);
            sUniversalConverterPrinterName = settings["PrinterName"];
            sWordPadPath = settings["WordPadPath"];
            sWordPath = settings["WordPath"];
        }

        /// <summary>
        /// The program's hidden string table is not decoded: each entry stands as a placeholder made from its key.
        /// </summary>
        internal static string GetString(int n) { return "_" + n + "|*"; }

        private static string GetNewLine() { return Environment.NewLine; }
        private static string JoinStrings(string[] values) { return string.Concat(values); }
        private static string ConcatValues(string first, string second) { return string.Concat(first, second); }
        private static void ShowError(string text) { MessageBox.Show(text); }
        private static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        /// <summary>
        /// Opens a file or web page with its program. Mono on Linux opens neither through the shell, so xdg-open does there.
        /// </summary>
        internal static void OpenDocument(string file)
        {
            // The quotes keep a path with spaces as one argument to xdg-open. Elsewhere
            // Process.Start hands the name to the shell, which picks the program.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + file + "\"");
            else
                System.Diagnostics.Process.Start(file);
        }

        private static string UriToString(Uri uri) { return uri.ToString(); }
        private static string GetApplicationTitle() { return Application.ProductName + " " + Application.ProductVersion; }
        private static void SetControlText(Control control, string text) { control.Text = text; }
        private static string GetControlText(Control control) { return control.Text; }
        private static Icon GetAppIcon() { return Resources.AppIcon; }
        private static void SetFormIcon(Form form, Icon icon) { form.Icon = icon; }
        private static void ActivateButton(Button button) { button.PerformClick(); }
        private static bool IsTimerEnabled(System.Windows.Forms.Timer timer) { return timer.Enabled; }
        private static void StopTimer(System.Windows.Forms.Timer timer) { timer.Stop(); }
        private static void SetMenuItemEnabled(ToolStripMenuItem item, bool enabled) { item.Enabled = enabled; }
        private static void SetMenuItemVisible(ToolStripMenuItem item, bool visible) { item.Visible = visible; }
        private static void SetDialogFileName(OpenFileDialog dialog, string fileName) { dialog.FileName = fileName; }
        private static void SetDialogFilter(OpenFileDialog dialog, string filter) { dialog.Filter = filter; }
        private static void SetDialogTitle(OpenFileDialog dialog, string title) { dialog.Title = title; }
        private DialogResult ShowFileDialog(OpenFileDialog dialog) { return dialog.ShowDialog(this); }
        private static string GetDialogFileName(OpenFileDialog dialog) { return dialog.FileName; }
        private static void ShowOwnedDialog(Form dialog, IWin32Window owner) { dialog.ShowDialog(owner); }
        private static bool FileExists(string file) { return File.Exists(file); }
        private static bool DirectoryExists(string folder) { return Directory.Exists(folder); }
        private static void EnsureDirectory(string folder) { Directory.CreateDirectory(folder); }
        /// <summary>
        /// The existence check means a missing folder is no error. The true flag removes the
        /// folder's contents as well.
        /// </summary>
        private static void DeleteDirectory(string folder) { if (Directory.Exists(folder)) Directory.Delete(folder, true); }
        private static bool IsEmptyText(string text) { return string.IsNullOrEmpty(text); }
        /// <summary>
        /// ISO-8859-1 maps each character from 0 to 255 to one byte. Characters outside that range
        /// become '?'.
        /// </summary>
        private static Encoding GetTextEncoding() { return Encoding.GetEncoding("ISO-8859-1"); }
        private static byte[] GetBytes(Encoding encoding, string text) { return encoding.GetBytes(text); }
        private static bool StringsEqual(string first, string second) { return first == second; }
        private static string TrimText(string text) { return text.Trim(); }
        private static string ToLowerText(string text) { return text.ToLower(); }
        private static string GetFileExtension(string file) { return Path.GetExtension(file); }
        private static void CloseReader(PdfReader reader) { reader.Close(); }
        private static iTextSharp.text.Rectangle GetPageSize(PdfReader reader, int page) { return reader.GetPageSize(page); }
        private static float GetWidth(iTextSharp.text.Rectangle rectangle) { return rectangle.Width; }
        private static float GetHeight(iTextSharp.text.Rectangle rectangle) { return rectangle.Height; }
        /// <summary>
        /// Math.Round rounds halves to the even neighbour, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private static double RoundValue(float value) { return Math.Round(value); }

        /// <summary>
        /// Reads the machine serial that the online licence check sends.
        /// </summary>
        private static void InitializeRuntime()
        {
            staticSetting1 = GetSerial();
        }

        private static frmMain mainForm;

        private static void RegisterInstance(frmMain form)
        {
            mainForm = form;
        }

        /// <summary>
        /// Only disabling has an effect. Passing true leaves the process-wide listeners as they are
        /// and restores none that were cleared.
        /// </summary>
        private static void SetLogging(bool enabled)
        {
            if (!enabled)
                Trace.Listeners.Clear();
        }

        private void CleanUp()
        {
            // A folder that cannot be removed, for instance because a file in it is still open, is
            // left behind without an error.
            try { ForceDeleteDirectory(sTempPath); } catch (Exception) { }
        }

        private bool RequiredFilesExist()
        {
            // Both the data folder and the licence file must exist. Either one missing gives
            // false.
            return Directory.Exists(sAppDataFolder) && File.Exists(sLicenseFile);
        }

        private static void ExitApplication()
        {
            Application.Exit();
        }

        internal static void SaveSettings()
        {
            // Nothing is written unless a document with a root element is loaded, so an unloaded
            // settings document leaves the file untouched.
            if (settingsXml != null && settingsXml.DocumentElement != null)
                settingsXml.Save(sLicenseFile);
        }

        private void ProcessPendingWork()
        {
            // The new thread is a foreground thread, so it can keep the process running after the
            // window closes until WebService returns.
            new Thread(new ThreadStart(WebService)).Start();
        }

        private bool WiaScannerAvailable()
        {
            // Any exception from creating the WIA device manager or counting devices counts as no
            // scanner.
            try { return new WIA.DeviceManager().DeviceInfos.Count > 0; } catch (Exception) { return false; }
        }

        /// <summary>
        /// Reports a failed conversion from the worker thread on the window's thread.
        /// </summary>
        private void ShowResult(bool bSuccess)
        {
            // Invoke blocks the worker until the message box is closed. A successful result shows
            // nothing.
            if (!bSuccess)
                Invoke((MethodInvoker)delegate { MessageBox.Show(this, clsMessages.sFatalErr); });
        }

        private void ShowViewer(bool bShow)
        {
            pnlPageNavi.Visible = bShow;
            gbxPreview.Visible = bShow;
        }

        private void btnScanStart_Click(object sender, EventArgs e)
        {
            WIA.ImageFile image = new WIA.CommonDialog().ShowAcquireImage();
            // A null image means no picture was acquired, and the controls are left as they were.
            if (image == null)
                return;
            UpdateControls(false);
            EnsureDirectory(sTempPath);
            // The page is kept in the Pictures folder, under a name of its own, with the output made next to it.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            EnsureDirectory(folder);
            // Milliseconds in the name keep two scans taken in the same second apart. Hyphens
            // stand in for colons, which Windows file names cannot contain.
            ofdImage.FileName = Path.Combine(folder, "Scan " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss-fff") + "." + image.FileExtension);
            image.SaveFile(ofdImage.FileName);
            pageCount = GetPageCount(ofdImage.FileName, pdfPassword);
            // A count of zero or less means the saved scan could not be read as pages.
            if (0 >= pageCount)
            {
                ShowError(ConcatValues(clsMessages.sFileReadFail, ofdImage.FileName));
                return;
            }
            SelectPage(0);
            UpdateControls(true);
        }

        private void btnScannerSelect_Click(object sender, EventArgs e)
        {
            new WIA.CommonDialog().ShowSelectDevice();
        }

        private void btnHelpExtraOption_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Ticks or clears the TIFF, PNG and JPEG 2000 outputs together.", Text);
        }

        private void btnHelpOption1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Choose the formats to create: Word document, TIFF, PNG and JPEG 2000.", Text);
        }

        private void btnHelpOption5_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Creates a PDF document with one page per picture. The PDF options are in the menu.", Text);
        }

        private void btnHelpDocument_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Settings of the Word document: extra metadata files, language and picture quality.", Text);
        }

        private void btnHelpLevel_Click(object sender, EventArgs e)
        {
            MessageBox.Show(levelDescription, Text);
        }

        private void btnHelpListSelect_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Choose the language of the document. Some languages need a language pack.", Text);
        }

        private void btnHelpAutoOption_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Opens each created file when the conversion ends.", Text);
        }

        private void tsmiMenu2_1_Click(object sender, EventArgs e)
        {
            new frmRegister().ShowDialog(this);
        }

        private void tsmiMenu2_2_Click(object sender, EventArgs e)
        {
            OpenDocument(urlPurchase.ToString());
        }
    }
}
