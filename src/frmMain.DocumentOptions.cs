/*
 * Event handlers for the main form's options. Checking option 1 is gated on registration, and an
 * extra option is kept in step with options 1 to 5. Choosing a non-zero list entry requires a
 * large enough language data file on disk. A background worker writes the current page, source
 * file and work folder to a progress text file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Management;
using WIA;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.ComponentModel;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        private void cbxOption1_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbxOption1.Checked)
            {
                // Unchecking clears the extra option only once options 1 to 5 are all off.
                if ((!cbxOption2.Checked) && (!cbxOption3.Checked) && (!cbxOption4.Checked) && (!cbxOption5.Checked))
                {
                    cbxExtraOption.Checked = false;
                }
                return;
            }

            if (Registered)
            {
                // When registered, the extra option turns on only if all five options end up
                // checked.
                if ((cbxOption2.Checked) && (cbxOption3.Checked) && (cbxOption4.Checked) && (cbxOption5.Checked))
                {
                    cbxExtraOption.Checked = true;
                }
                return;
            }
            else
            {
                // Unchecking first re-raises this handler through the unchecked branch. A Yes
                // answer opens the purchase page and skips the register form.
                cbxOption1.Checked = false;
                if (MessageBox.Show("This Software is NOT REGISTERED." + Environment.NewLine + Environment.NewLine + "Do you wish to register the software now?", "Notice", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    OpenDocument(helpBaseUri.ToString() + "purchase");
                    return;
                }
                new frmRegister().Show();
                return;
            }
        }

        private void cmbListSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbListSelect.SelectedIndex > 0)
            {
                string languageFile = string.Empty;

                if (string.IsNullOrEmpty(languageFile))
                {
                    // The OCRData traineddata file is preferred over the tesseract file, whatever
                    // entry was chosen.
                    if (File.Exists(sAppDataFolder + "OCRData\\Afrikaans.traineddata"))
                    {
                        languageFile = sAppDataFolder + "OCRData\\Afrikaans.traineddata";
                    }
                }
                if (string.IsNullOrEmpty(languageFile))
                {
                    if (File.Exists(sAppDataFolder + "Afrikaans.tesseract"))
                    {
                        languageFile = sAppDataFolder + "Afrikaans.tesseract";
                    }
                }
                if (string.IsNullOrEmpty(languageFile))
                {
                    cmbListSelect.SelectedIndex = 0;
                    return;
                }
                // A file under 60,000,000 bytes resets the selection to 0 and opens the download
                // form.
                if (new FileInfo(languageFile).Length < 60000000L)
                {
                    cmbListSelect.SelectedIndex = 0;
                    new frmDownloadLanguagePack().Show();
                    return;
                }
            }

            // Index 0 comes straight here, so, for example, index 3 gives "Language3".
            languageName = "Language" + cmbListSelect.SelectedIndex;
        }

        private void BWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            if (string.IsNullOrEmpty(pdfPassword))
            {
                File.WriteAllText(sAppDataFolder + "Progress.txt", string.Concat(new object[] { "Page: ", currentPage + 1, " - ", currentPage + 1, " - ", ofdImage.FileName, " - ", workFolder, " - ", 100 }));
                return;
            }

            // Same line, with the password inserted after the two page numbers.
            File.WriteAllText(sAppDataFolder + "Progress.txt", string.Concat(new object[] { "Page: ", currentPage + 1, " - ", currentPage + 1, " - ", pdfPassword, " - ", ofdImage.FileName, " - ", workFolder, " - ", 100 }));
        }
    }
}
