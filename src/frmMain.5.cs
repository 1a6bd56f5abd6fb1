using FreeImageAPI;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOptionCheckedChanged(object b, EventArgs d)
        {
            if (!this.E4mQuwbDo6.Checked)
            {
                if (this.bUxQX0psAO.Checked && this.vOZQJYK6q2.Checked && this.eogQQejiE9.Checked && this.uKYQku6jcb.Checked)
                {
                    this.xKnkcZLemq.Checked = true;
                }
                return;
            }

            if (!this.bUxQX0psAO.Checked && !this.vOZQJYK6q2.Checked && !this.eogQQejiE9.Checked && !this.uKYQku6jcb.Checked)
            {
                this.xKnkcZLemq.Checked = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSecondaryOptionCheckedChanged(object b, EventArgs d)
        {
            if (!this.vOZQJYK6q2.Checked)
            {
                // uKYQku6jcb cannot stay on while vOZQJYK6q2 is off.
                if (this.uKYQku6jcb.Checked)
                {
                    this.uKYQku6jcb.Checked = false;
                }

                if (!this.bUxQX0psAO.Checked && !this.E4mQuwbDo6.Checked && !this.eogQQejiE9.Checked && !this.uKYQku6jcb.Checked)
                {
                    this.xKnkcZLemq.Checked = false;
                }
                return;
            }

            // xKnkcZLemq turns on only when all five options are on.
            if (this.bUxQX0psAO.Checked && this.E4mQuwbDo6.Checked && this.eogQQejiE9.Checked && this.uKYQku6jcb.Checked)
            {
                this.xKnkcZLemq.Checked = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMetadataOptionCheckedChanged(object b, EventArgs d)
        {
            if (this.PQhkP2WFDY.Checked)
            {
                // An empty path means no metadata file is written.
                this.dMnkAWqK8d = Path.Combine(Path.GetTempPath(), "Metadata.WORD2XTIFF.csv");
            }
            else
            {
                this.dMnkAWqK8d = string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMenuButtonClick(object b, EventArgs d)
        {
            this.eVGQxrqlK8.ShowDropDown();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnQualityTrackBarChanged(object b, EventArgs d)
        {
            // A value of 0, or anything outside 1 to 4, leaves no description.
            if (this.HqVksEc1xf.Value == 0)
            {
                this.Ph9kaZwZxW = string.Empty;
                return;
            }

            if (this.HqVksEc1xf.Value == 1)
            {
                this.Ph9kaZwZxW = "High Jpg quality and low compression. Highest image details - low space used.";
                return;
            }

            if (this.HqVksEc1xf.Value == 2)
            {
                this.Ph9kaZwZxW = "Good quality for small size";
                return;
            }

            if (this.HqVksEc1xf.Value == 3)
            {
                this.Ph9kaZwZxW = "Default image qualty. Image small in size.";
                return;
            }

            if (this.HqVksEc1xf.Value == 4)
            {
                this.Ph9kaZwZxW = "Very small compression, high image quality. Quite large file size.";
                return;
            }

            this.Ph9kaZwZxW = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMasterOptionCheckedChanged(object b, EventArgs d)
        {
            // Assigning Checked raises CheckedChanged only when the value actually changes.
            if (this.xKnkcZLemq.Checked)
            {
                this.vOZQJYK6q2.Checked = true;
                this.E4mQuwbDo6.Checked = true;
                this.eogQQejiE9.Checked = true;
                return;
            }

            this.vOZQJYK6q2.Checked = false;
            this.E4mQuwbDo6.Checked = false;
            this.eogQQejiE9.Checked = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHtmlOptionCheckedChanged(object b, EventArgs d)
        {
            if (this.Px7k171XjW.Checked)
            {
                // An empty path means no HTML file is produced.
                this.KHekwOprd1 = Path.Combine(Path.GetTempPath(), "TempMultipageTiff.Html");
            }
            else
            {
                this.KHekwOprd1 = string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmMain_FormClosed(object b, FormClosedEventArgs d)
        {
            // Settings are saved before any cleanup so a failing delete cannot lose them.
            SaveSettings();
            // Each delete has its own try so one unset, missing or locked file neither skips the
            // others nor stops the window closing.
            try
            {
                File.Delete(this.OPvkXstMGR);
            }
            catch (Exception)
            {
            }
            try
            {
                File.Delete(this.tsnkdkgoq9);
            }
            catch (Exception)
            {
            }
            try
            {
                File.Delete(this.xJ7kVHrcJP);
            }
            catch (Exception)
            {
            }
            DeleteTemporaryFiles(frmMain.sTempPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProgressTimerTick(object b, EventArgs d)
        {
            // Progress is updated only while ln1QsHC4fW reports busy.
            if (!this.ln1QsHC4fW.IsBusy)
            {
                return;
            }

            // Zero or negative ggFkkvetak ends here, so the divisions below never see a zero
            // divisor.
            if (0 >= this.ggFkkvetak)
            {
                return;
            }

            // Three or fewer pages show only the image name, with no percentage.
            if (3 >= this.ggFkkvetak)
            {
                this.SnekxbKUM9.lblText.Text = "Converting Image " + this.Exyk8uUi4X + ".jpg";
                // Recentres the label in the group box after its text, and so its width, changed.
                this.SnekxbKUM9.lblText.Left = (this.SnekxbKUM9.grpStatusText.Width - this.SnekxbKUM9.lblText.Width) / 2;
                return;
            }

            string fileName = this.eBDQbkHxDk.FileName;
            if ("" == Path.GetExtension(fileName).ToLower().Trim())
            {
                for (uint page = 0u; page < this.ggFkkvetak; page++)
                {
                    if (File.Exists(this.mqDkSshqiK + "" + page.ToString("") + ""))
                    {
                        // Keeps the highest page index found so far, so lLUkC0oM1i only grows
                        // while the timer runs.
                        this.lLUkC0oM1i = Math.Max(this.lLUkC0oM1i, page);
                    }
                }

                // Percentage assumes three passes per page: the highest page seen plus both
                // counters plus 3, over 3 × ggFkkvetak. For example, ggFkkvetak = 10 and a sum of
                // 15 gives 100 × 15 / 30 = 50. It is capped at 95 and never drops below the last
                // shown value.
                this.KRxk3hLKZW = Convert.ToUInt32(Math.Min(95d, Math.Max(this.KRxk3hLKZW, 100d * Convert.ToDouble(this.lLUkC0oM1i + this.tkCkW0qQk7 + this.JPrkfHQbBt + 3u) / (3 * this.ggFkkvetak))));
                this.SnekxbKUM9.lblText.Text = string.Concat(new object[] { "Converting Image ", this.Exyk8uUi4X, "", this.KRxk3hLKZW, "" });
                this.SnekxbKUM9.lblText.Left = (this.SnekxbKUM9.grpStatusText.Width - this.SnekxbKUM9.lblText.Width) / 2;
                return;
            }

            // Only TIFF, ICO and GIF sources get a percentage here; for other types the label
            // keeps its previous text.
            if (FreeImage.GetFileType(fileName, 0) == FREE_IMAGE_FORMAT.FIF_TIFF
                || FreeImage.GetFileType(fileName, 0) == FREE_IMAGE_FORMAT.FIF_ICO
                || FreeImage.GetFileType(fileName, 0) == FREE_IMAGE_FORMAT.FIF_GIF)
            {
                // Same rule with two passes per page. For example, ggFkkvetak = 4 and counters
                // summing to 2 give 100 × (2 + 2) / 8 = 50, again capped at 95 and never lowered.
                this.KRxk3hLKZW = Convert.ToUInt32(Math.Min(95d, Math.Max(this.KRxk3hLKZW, 100d * Convert.ToDouble(this.tkCkW0qQk7 + this.JPrkfHQbBt + 2u) / (2 * this.ggFkkvetak))));
                this.SnekxbKUM9.lblText.Text = string.Concat(new object[] { "Converting Image ", this.Exyk8uUi4X, "", this.KRxk3hLKZW, "" });
                this.SnekxbKUM9.lblText.Left = (this.SnekxbKUM9.grpStatusText.Width - this.SnekxbKUM9.lblText.Width) / 2;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBrowseFolderClick(object b, EventArgs d)
        {
            // Browsing does nothing unless kYcQMQxH5j is checked.
            if (!this.kYcQMQxH5j.Checked)
            {
                return;
            }

            // A new dialog is created on every click, so no earlier selection carries over.
            this.fSoQoUjHI0 = new FolderBrowserDialog();
            if (this.fSoQoUjHI0.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.fSoQoUjHI0.SelectedPath))
            {
                MessageBox.Show(string.Format(clsMessages.sFolderLocateFail, this.fSoQoUjHI0.SelectedPath));
                return;
            }

            if (string.IsNullOrEmpty(Path.GetFullPath(this.fSoQoUjHI0.SelectedPath)))
            {
                MessageBox.Show(string.Format(clsMessages.sFolderLocateFail, Path.GetFullPath(this.fSoQoUjHI0.SelectedPath)));
                return;
            }

            if (!Directory.Exists(Path.GetFullPath(this.fSoQoUjHI0.SelectedPath)))
            {
                MessageBox.Show(string.Format(clsMessages.sFolderLocateFail, Path.GetFullPath(this.fSoQoUjHI0.SelectedPath)));
                return;
            }

            // The full path is stored, not the path as the dialog returned it.
            this.rLyQjmt9jX.Text = Path.GetFullPath(this.fSoQoUjHI0.SelectedPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFileSelectionChanged(object b, EventArgs d)
        {
            // Only reacts while fXgQyVOA71 is checked.
            if (!this.fXgQyVOA71.Checked)
            {
                return;
            }

            bool flag = string.IsNullOrEmpty(this.eBDQbkHxDk.FileName);
            if (flag)
            {
                this.rLyQjmt9jX.Text = "No Jpeg file selected";
                return;
            }
            // Only the file name is shown, without its folder.
            this.rLyQjmt9jX.Text = Path.GetFileName(this.eBDQbkHxDk.FileName);
        }
    }
}
