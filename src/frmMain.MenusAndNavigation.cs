/*
 * Handles the main form's menu commands, the level track bar, the page navigation buttons and two
 * option check boxes. Menu items show message boxes or the modal PDF options dialog. The
 * navigation buttons move currentPage through SelectPage within 0 to pageCount - 1. Checking
 * cbxOption5 requires Registered and an installed converter printer, then tries to make
 * sUniversalConverterPrinterName the default printer while remembering the old default in
 * previousDefaultPrinter. The cbxOption4 and cbxOption5 handlers keep cbxExtraOption in step with
 * the other option boxes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Schema;
using FreeImageAPI;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Image = iTextSharp.text.Image;


namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // The message is built as the about text, a blank line, then
            // Application.ProductVersion directly followed by the footer.
            MessageBox.Show(string.Concat(new string[] { "[about text]", Environment.NewLine, Environment.NewLine, Application.ProductVersion, "[about footer]" }), "[title]", MessageBoxButtons.OK);
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Any exception raised while showing the help box is swallowed, so the menu click
            // never fails.
            try
            {
                MessageBox.Show("[help text]", "[title]", MessageBoxButtons.OK);
            }
            catch (Exception)
            {
            }
        }

        private void mnuInfo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("[info text]", "[title]", MessageBoxButtons.OK);
        }

        private void mnuSupport_Click(object sender, EventArgs e)
        {
            MessageBox.Show("[support text]", "[title]", MessageBoxButtons.OK);
        }

        private void mnuPdfOptions_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the options form closes, so the focus change below runs only
            // after the dialog is dismissed.
            new frmPDFOptions().ShowDialog();
            // Focus goes back to btnWordFileMake when it is enabled, otherwise to btnImageOpen.
            if (btnWordFileMake.Enabled)
                btnWordFileMake.Focus();
            else
                btnImageOpen.Focus();
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            // Values 1 to 4 each select their own description; 0 and any value outside that range
            // leave levelDescription empty. Only the field is set here; nothing on screen is
            // refreshed.
            switch (tbLevel.Value)
            {
                case 0:
                    levelDescription = string.Empty;
                    break;
                case 1:
                    levelDescription = "[level 1]";
                    break;
                case 2:
                    levelDescription = "[level 2]";
                    break;
                case 3:
                    levelDescription = "[level 3]";
                    break;
                case 4:
                    levelDescription = "[level 4]";
                    break;
                default:
                    levelDescription = string.Empty;
                    break;
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Page indexes run from 0 to pageCount - 1. Each navigation button acts only when the
            // move would change the page, so with one page or none SelectPage is never called.
            if (currentPage < pageCount - 1)
                SelectPage(pageCount - 1);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // With currentPage 3 this calls SelectPage(2); on page 0 nothing happens.
            if (0 < currentPage)
                SelectPage(currentPage - 1);
        }

        /// <summary>
        /// Runs for both checking and unchecking. Each failure path below sets cbxOption5.Checked
        /// back to false, which raises this handler again and takes the unchecked branch.
        /// </summary>
        private void cbxOption5_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears cbxExtraOption only when options 1 to 4 are also off, so it is
            // cleared only once all five are off.
            if (!cbxOption5.Checked)
            {
                if (!cbxOption1.Checked && !cbxOption2.Checked && !cbxOption3.Checked && !cbxOption4.Checked)
                    cbxExtraOption.Checked = false;
                return;
            }

            // An unregistered user cannot keep the box checked. Yes opens the page at helpBaseUri
            // plus the suffix, and No opens the registration form without blocking.
            if (!Registered)
            {
                cbxOption5.Checked = false;
                bool buyNow = DialogResult.Yes == MessageBox.Show(string.Concat(new string[] { "[registration required]", Environment.NewLine, Environment.NewLine, "[purchase question]", Environment.NewLine, Environment.NewLine, "[confirm]" }), "[title]", MessageBoxButtons.YesNo);
                if (buyNow)
                    OpenDocument(string.Concat(helpBaseUri.ToString(), "[url suffix]"));
                else
                    new frmRegister().Show();
                return;
            }

            // The driver folder is accepted only when both expected files exist in it. Otherwise
            // converterPrinterFolder keeps whatever value it already had.
            string converterFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Application.CompanyName), sUniversalConverterPrinterName);
            if (Directory.Exists(converterFolder)
                && File.Exists(Path.Combine(converterFolder, "[printer file 1]"))
                && File.Exists(Path.Combine(converterFolder, "[printer file 2]")))
            {
                converterPrinterFolder = converterFolder;
            }

            // This is empty only if no valid folder was found now or earlier. The user is told,
            // the download form is shown, and the box is unchecked.
            if (string.IsNullOrEmpty(converterPrinterFolder))
            {
                MessageBox.Show(string.Concat(new string[] { "[printer missing]", Environment.NewLine, Environment.NewLine, "[download info]", Environment.NewLine, Environment.NewLine, "[closing]" }), this.Text, MessageBoxButtons.OK);
                new frmDownloadUniversalConverter().Show();
                cbxOption5.Checked = false;
                return;
            }

            try
            {
                // The current default is saved before any change so it can be compared afterwards.
                previousDefaultPrinter = new PrinterSettings().PrinterName;
                try
                {
                    // A change is tried only when a default printer exists and is not already the
                    // converter. With no default at all, nothing is changed and the check further
                    // down fails.
                    if (!string.IsNullOrEmpty(new PrinterSettings().PrinterName) && sUniversalConverterPrinterName != new PrinterSettings().PrinterName.Trim())
                    {
                        // The default is set only for an installed printer whose trimmed name
                        // matches, that passes SetDefaultPrinter, and while the default is not already the
                        // converter.
                        foreach (string printer in PrinterSettings.InstalledPrinters)
                        {
                            if (string.IsNullOrEmpty(printer))
                                continue;
                            if (sUniversalConverterPrinterName != printer.Trim())
                                continue;
                            // The WshNetwork call below is reached only when SetDefaultPrinter
                            // returned true but the default is still missing or is not the
                            // converter.
                            if (!SetDefaultPrinter(sUniversalConverterPrinterName))
                                continue;
                            if (string.IsNullOrEmpty(new PrinterSettings().PrinterName))
                                continue;
                            if (sUniversalConverterPrinterName == new PrinterSettings().PrinterName.Trim())
                                continue;
                            IWshRuntimeLibrary.WshNetwork network = new IWshRuntimeLibrary.WshNetwork();
                            network.SetDefaultPrinter(sUniversalConverterPrinterName);
                        }
                    }
                    // If the default is unchanged after the attempt, previousDefaultPrinter is
                    // cleared, so it keeps a name only when the default really changed.
                    if (!string.IsNullOrEmpty(previousDefaultPrinter) && !string.IsNullOrEmpty(new PrinterSettings().PrinterName))
                    {
                        if (new PrinterSettings().PrinterName == previousDefaultPrinter)
                            previousDefaultPrinter = string.Empty;
                    }
                }
                catch (Exception)
                {
                    // The same comparison runs when the attempt throws, so a failed change does
                    // not leave a saved name behind.
                    if (!string.IsNullOrEmpty(previousDefaultPrinter) && !string.IsNullOrEmpty(new PrinterSettings().PrinterName))
                    {
                        if (new PrinterSettings().PrinterName == previousDefaultPrinter)
                            previousDefaultPrinter = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Success is judged only by the default printer that is set now, whichever step set
            // it. A missing or different default unchecks the box.
            if (string.IsNullOrEmpty(new PrinterSettings().PrinterName)
                || sUniversalConverterPrinterName != new PrinterSettings().PrinterName.Trim())
            {
                MessageBox.Show(string.Concat("[no default printer]", Environment.NewLine, Environment.NewLine, "[closing]"));
                cbxOption5.Checked = false;
                return;
            }

            // Turning on the printer option also forces cbxOption2 on.
            if (!cbxOption2.Checked)
                cbxOption2.Checked = true;

            // cbxExtraOption is switched on only when all five options are checked.
            if (cbxOption1.Checked && cbxOption2.Checked && cbxOption3.Checked && cbxOption4.Checked)
                cbxExtraOption.Checked = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // From currentPage 0 with pageCount 3 this calls SelectPage(1); on the last page it
            // does nothing.
            if (currentPage < pageCount - 1)
                SelectPage(currentPage + 1);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Jumps straight to page 0 from any later page.
            if (0 < currentPage)
                SelectPage(0);
        }

        /// <summary>
        /// Uses the same rule as the cbxOption5 handler: cbxExtraOption is checked once all five
        /// options are on and cleared once all five are off. Any mixed state leaves it as it was.
        /// </summary>
        private void cbxOption4_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxOption4.Checked)
            {
                if (cbxOption1.Checked && cbxOption2.Checked && cbxOption3.Checked && cbxOption5.Checked)
                    cbxExtraOption.Checked = true;
            }
            else
            {
                if (!cbxOption1.Checked && !cbxOption2.Checked && !cbxOption3.Checked && !cbxOption5.Checked)
                    cbxExtraOption.Checked = false;
            }
        }
    }
}
