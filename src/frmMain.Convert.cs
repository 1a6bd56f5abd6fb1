/*
 * Handles the convert button. It first checks the selected formats, the output folder and the
 * required files, then works out one output path per checked format and removes any old output at
 * those paths. It then caps the page count for unregistered use and runs BWorker1 in the
 * background while a modal progress form blocks this handler. Finally it checks which requested
 * outputs exist, to report success or list the missing formats. The outputFile1 to outputFile5
 * fields carry the paths from here to the worker and back to the final check, and an empty string
 * marks a format that was not requested.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Management;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        private void btnConvert_Click(object sender, EventArgs e)
        {

            // With no format checked there is nothing to produce, so the auto option is switched
            // off as well before returning.
            if (!cbxOption1.Checked && !cbxOption2.Checked && !cbxOption3.Checked && !cbxOption4.Checked && !cbxOption5.Checked)
            {
                MessageBox.Show("" + Environment.NewLine + Environment.NewLine + "");
                if (cbxAutoOption.Checked)
                {
                    cbxAutoOption.Checked = false;
                }
                return;
            }

            // This is checked before any old output is deleted, so a missing folder leaves earlier
            // files untouched.
            if (!Directory.Exists(outputPath))
            {
                MessageBox.Show(clsMessages.sFolderLocateFail + outputPath);
                return;
            }

            // Missing files end the application, not just this conversion. This runs before any old
            // output is deleted.
            if (!RequiredFilesExist())
            {
                MessageBox.Show(clsMessages.sFilesMissing, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ExitApplication();
                return;
            }

            if (cbxOption1.Checked)
            {
                // The option 1 path depends on the input's extension, on whether a file already
                // exists at the candidate path, on whether option 5 is checked, and on a
                // comparison with outputFile5. At this point outputFile5 still holds the previous
                // click's value or empty, because option 5 is assigned further down.
                if ("" == new FileInfo(ofdImage.FileName).Extension.ToLower()
                    || File.Exists(Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "")
                    || cbxOption5.Checked
                    || ofdImage.FileName + "" == outputFile5)
                {
                    outputFile1 = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "";
                }
                else
                {
                    outputFile1 = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "";
                }

                // Old output is deleted first. A failed delete is swallowed and caught by the
                // recheck, which aborts the whole click, and formats handled above may already
                // have lost their old files by then.
                if (File.Exists(outputFile1))
                {
                    try { File.Delete(outputFile1); }
                    catch (Exception) { }
                    if (File.Exists(outputFile1))
                    {
                        MessageBox.Show(clsMessages.sFileBusy + outputFile1 + Environment.NewLine + Environment.NewLine + clsMessages.sWriteFail + outputFile1);
                        return;
                    }
                }
            }
            else
            {
                // Empty marks the format as not requested, so the success check after the worker
                // skips it.
                outputFile1 = string.Empty;
            }

            if (cbxOption2.Checked)
            {
                // Same delete-and-recheck pattern as option 1, but with a single fixed path.
                outputFile2 = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "";
                if (File.Exists(outputFile2))
                {
                    try { File.Delete(outputFile2); }
                    catch (Exception) { }
                    if (File.Exists(outputFile2))
                    {
                        MessageBox.Show(clsMessages.sFileBusy + outputFile2 + Environment.NewLine + Environment.NewLine + clsMessages.sWriteFail + outputFile2);
                        return;
                    }
                }
            }
            else
            {
                outputFile2 = string.Empty;
            }

            if (cbxOption3.Checked)
            {
                outputFile3 = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "";
                if (File.Exists(outputFile3))
                {
                    try { File.Delete(outputFile3); }
                    catch (Exception) { }
                    if (File.Exists(outputFile3))
                    {
                        MessageBox.Show(clsMessages.sFileBusy + outputFile3 + Environment.NewLine + Environment.NewLine + clsMessages.sWriteFail + outputFile3);
                        return;
                    }
                }
            }
            else
            {
                outputFile3 = string.Empty;
            }

            if (cbxOption4.Checked)
            {
                outputFile4 = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "";
                if (File.Exists(outputFile4))
                {
                    try { File.Delete(outputFile4); }
                    catch (Exception) { }
                    if (File.Exists(outputFile4))
                    {
                        MessageBox.Show(clsMessages.sFileBusy + outputFile4 + Environment.NewLine + Environment.NewLine + clsMessages.sWriteFail + outputFile4);
                        return;
                    }
                }
            }
            else
            {
                outputFile4 = string.Empty;
            }

            if (cbxOption5.Checked)
            {
                // This mirrors the option 1 test, except that outputFile1 has already been set on
                // this click, so the comparison uses the fresh value rather than the previous one.
                if ("" == new FileInfo(ofdImage.FileName).Extension.ToLower()
                    || File.Exists(Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "")
                    || cbxOption1.Checked
                    || ofdImage.FileName + "" == outputFile1)
                {
                    outputFile5 = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "";
                }
                else
                {
                    outputFile5 = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(ofdImage.FileName)) + "";
                }

                if (File.Exists(outputFile5))
                {
                    try { File.Delete(outputFile5); }
                    catch (Exception) { }
                    if (File.Exists(outputFile5))
                    {
                        MessageBox.Show(clsMessages.sFileBusy + outputFile5 + Environment.NewLine + Environment.NewLine + clsMessages.sWriteFail + outputFile5);
                        return;
                    }
                }
            }
            else
            {
                outputFile5 = string.Empty;
            }

            // formatList is rebuilt from scratch on each click. For each checked option, the piece
            // appended depends on whether the list is still empty. Option 5 also skips appending
            // when the list already contains its text.
            formatList = string.Empty;
            if (cbxOption1.Checked)
            {
                if (string.IsNullOrEmpty(formatList))
                { formatList = formatList + ""; }
                else
                { formatList = formatList + ""; }
            }
            if (cbxOption2.Checked)
            {
                if (string.IsNullOrEmpty(formatList))
                { formatList = formatList + ""; }
                else
                { formatList = formatList + ""; }
            }
            if (cbxOption3.Checked)
            {
                if (string.IsNullOrEmpty(formatList))
                { formatList = formatList + ""; }
                else
                { formatList = formatList + ""; }
            }
            if (cbxOption4.Checked)
            {
                if (string.IsNullOrEmpty(formatList))
                { formatList = formatList + ""; }
                else
                { formatList = formatList + ""; }
            }
            if (cbxOption5.Checked)
            {
                if (string.IsNullOrEmpty(formatList))
                { formatList = formatList + ""; }
                else if (!formatList.Contains(""))
                { formatList = formatList + ""; }
            }

            // The page count is read from the selected input, passing pdfPassword, before the
            // registration cap is applied.
            pageCount = GetPageCount(ofdImage.FileName, pdfPassword);
            if (!Registered)
            {
                // Unregistered use converts at most two pages, so a 10-page input gives 2 and a
                // 1-page input stays 1. The register dialog is modal and closes before conversion
                // begins.
                pageCount = Math.Min(2, pageCount);
                using (frmRegister register = new frmRegister()) { register.ShowDialog(this); }
            }

            progressForm = new frmProgress();
            stopwatch.Start();
            ClockTimer.Start();
            // Reset before the worker starts, so a cancel from the previous run does not carry
            // over into this one.
            Cancelled = false;
            BWorker1.RunWorkerAsync();
            // ShowDialog blocks here until the progress form closes, so the code below runs only
            // once that form is gone. A form that is already visible is not shown again, and any
            // exception is swallowed.
            try
            {
                if (!progressForm.Visible)
                { progressForm.ShowDialog(this); }
            }
            catch (Exception) { }
            // Stopwatch.Start resumes rather than restarts, so this run's time is added to any
            // earlier total that was not reset.
            stopwatch.Stop();

            try
            {
                // Errors from closing or disposing the progress form are ignored, so cleanup never
                // stops the result report.
                progressForm.Close();
                progressForm.Dispose();
            }
            catch (Exception) { }
            // Focus returns to the main form after the modal progress form closes, before the
            // result message appears.
            Activate();
            Refresh();

            // Success needs the output of every format given a path on this click, as a writer that
            // fails clears its check box; one that produced nothing is reported below.
            if (!Cancelled
                && (string.IsNullOrEmpty(outputFile1) || File.Exists(outputFile1))
                && (string.IsNullOrEmpty(outputFile2) || File.Exists(outputFile2))
                && (string.IsNullOrEmpty(outputFile3) || File.Exists(outputFile3))
                && (string.IsNullOrEmpty(outputFile4) || File.Exists(outputFile4))
                && (string.IsNullOrEmpty(outputFile5) || File.Exists(outputFile5)))
            {
                MessageBox.Show("");
            }
            else
            {
                // The failure list is rebuilt only from requested outputs that do not exist,
                // checked in the order 2, 3, 4, 1, 5 rather than the selection order above. A
                // cancelled run in which every file exists still lands here, with an empty list.
                formatList = string.Empty;
                if (!string.IsNullOrEmpty(outputFile2) && !File.Exists(outputFile2))
                {
                    formatList = formatList + "";
                }
                if (!string.IsNullOrEmpty(outputFile3) && !File.Exists(outputFile3))
                {
                    if (string.IsNullOrEmpty(formatList))
                    { formatList = formatList + ""; }
                    else
                    { formatList = formatList + ""; }
                }
                if (!string.IsNullOrEmpty(outputFile4) && !File.Exists(outputFile4))
                {
                    if (string.IsNullOrEmpty(formatList))
                    { formatList = formatList + ""; }
                    else
                    { formatList = formatList + ""; }
                }
                if (!string.IsNullOrEmpty(outputFile1) && !File.Exists(outputFile1))
                {
                    if (string.IsNullOrEmpty(formatList))
                    { formatList = formatList + ""; }
                    else
                    { formatList = formatList + ""; }
                }
                if (!string.IsNullOrEmpty(outputFile5) && !File.Exists(outputFile5))
                {
                    if (string.IsNullOrEmpty(formatList))
                    { formatList = formatList + ""; }
                    else
                    { formatList = formatList + ""; }
                }
                MessageBox.Show("" + formatList + "");
            }

            // Runs on every path that gets past the early returns; those returns leave the
            // controls as they were.
            UpdateControls(false);
        }

    }
}
