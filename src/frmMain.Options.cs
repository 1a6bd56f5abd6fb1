/*
 * Event handlers for the main form's option boxes, sliders and output controls. Checking or
 * unchecking cbxExtraOption sets options 2 to 4, and the handlers for options 2 and 3 set
 * cbxExtraOption back on when all five options are on, or off when all are off. Two
 * document-option handlers fill or clear the temp paths in metadataCsvFile and metadataHtmlFile,
 * and the trackbar handler picks the levelDescription text. ClockTimer_Tick turns the page
 * counters renderedPage, copiedPage and groupStartPage into a progress label. The browse and
 * file-selection handlers set outputPath, and closing the form saves settings and deletes the
 * temporary files.
 */
using FreeImageAPI;
using System;
using System.IO;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Applies the same rule as cbxOption2's handler. Checking the last missing option turns
        /// cbxExtraOption on, and unchecking the last checked one turns it off. Any mixed state
        /// leaves cbxExtraOption as it is.
        /// </summary>
        private void cbxOption3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxOption3.Checked)
            {
                if (this.cbxOption1.Checked && this.cbxOption2.Checked && this.cbxOption4.Checked && this.cbxOption5.Checked)
                {
                    // All four other options are already on here, so if
                    // cbxExtraOption_CheckedChanged runs next, its writes to options 2 to 4 change
                    // nothing.
                    this.cbxExtraOption.Checked = true;
                }
                return;
            }

            if (!this.cbxOption1.Checked && !this.cbxOption2.Checked && !this.cbxOption4.Checked && !this.cbxOption5.Checked)
            {
                this.cbxExtraOption.Checked = false;
            }
        }

        private void cbxOption2_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbxOption2.Checked)
            {
                // cbxOption5 cannot stay on while cbxOption2 is off.
                if (this.cbxOption5.Checked)
                {
                    // This clear happens before the all-off test below, so that test already sees
                    // cbxOption5 as off.
                    this.cbxOption5.Checked = false;
                }

                if (!this.cbxOption1.Checked && !this.cbxOption3.Checked && !this.cbxOption4.Checked && !this.cbxOption5.Checked)
                {
                    this.cbxExtraOption.Checked = false;
                }
                return;
            }

            // cbxExtraOption turns on only when all five options are on.
            if (this.cbxOption1.Checked && this.cbxOption3.Checked && this.cbxOption4.Checked && this.cbxOption5.Checked)
            {
                this.cbxExtraOption.Checked = true;
            }
        }

        /// <summary>
        /// A checked cbxDocOption1 points metadataCsvFile at a fixed file name in the user's temp
        /// folder, and unchecking it clears the field again.
        /// </summary>
        private void OnMetadataOptionCheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxDocOption1.Checked)
            {
                this.metadataCsvFile = Path.Combine(Path.GetTempPath(), "Metadata.WORD2XTIFF.csv");
            }
            else
            {
                this.metadataCsvFile = string.Empty;
            }
        }

        private void OnMenuButtonClick(object sender, EventArgs e)
        {
            this.tsmiMenu2.ShowDropDown();
        }

        /// <summary>
        /// Maps tbLevel positions 1 to 4 to fixed descriptions, and 0 or any other value gives an
        /// empty levelDescription. For example, moving the slider to 3 stores the default-quality
        /// text.
        /// </summary>
        private void OnQualityTrackBarChanged(object sender, EventArgs e)
        {
            if (this.tbLevel.Value == 0)
            {
                this.levelDescription = string.Empty;
                return;
            }

            if (this.tbLevel.Value == 1)
            {
                this.levelDescription = "High Jpg quality and low compression. Highest image details - low space used.";
                return;
            }

            if (this.tbLevel.Value == 2)
            {
                this.levelDescription = "Good quality for small size";
                return;
            }

            if (this.tbLevel.Value == 3)
            {
                this.levelDescription = "Default image qualty. Image small in size.";
                return;
            }

            if (this.tbLevel.Value == 4)
            {
                this.levelDescription = "Very small compression, high image quality. Quite large file size.";
                return;
            }

            this.levelDescription = string.Empty;
        }

        /// <summary>
        /// Sets only options 2 to 4, so cbxOption1 and cbxOption5 keep their state. A write that
        /// changes a box raises that box's CheckedChanged, so unchecking here can run cbxOption2's
        /// handler, which also clears cbxOption5.
        /// </summary>
        private void cbxExtraOption_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxExtraOption.Checked)
            {
                this.cbxOption2.Checked = true;
                this.cbxOption3.Checked = true;
                this.cbxOption4.Checked = true;
                return;
            }

            this.cbxOption2.Checked = false;
            this.cbxOption3.Checked = false;
            this.cbxOption4.Checked = false;
        }

        /// <summary>
        /// Same pattern as the CSV option, using a fixed HTML file name in the temp folder.
        /// </summary>
        private void OnHtmlOptionCheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxDocOption2.Checked)
            {
                this.metadataHtmlFile = Path.Combine(Path.GetTempPath(), "TempMultipageTiff.Html");
            }
            else
            {
                this.metadataHtmlFile = string.Empty;
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are saved before any cleanup starts, so a failing delete cannot prevent the
            // save.
            SaveSettings();
            // Each delete has its own empty catch, so an exception from one delete (for example a
            // null path or a locked file) is ignored and the later deletes still run.
            try
            {
                File.Delete(this.sTempTiff);
            }
            catch (Exception)
            {
            }
            try
            {
                File.Delete(this.sTempPng);
            }
            catch (Exception)
            {
            }
            try
            {
                File.Delete(this.groupFile);
            }
            catch (Exception)
            {
            }
            // The shared temp folder is removed last, after the individual files.
            ForceDeleteDirectory(frmMain.sTempPath);
        }

        private void ClockTimer_Tick(object sender, EventArgs e)
        {
            // Progress is updated only while BWorker1 reports busy.
            if (!this.BWorker1.IsBusy)
            {
                return;
            }

            // Zero or negative pageCount ends here, so the divisions below never see a zero
            // divisor.
            if (0 >= this.pageCount)
            {
                return;
            }

            // With one to three pages, the label shows only the image name with no percentage.
            if (3 >= this.pageCount)
            {
                this.progressForm.lblText.Text = "Converting Image " + this.currentImageName + ".jpg";
                // Centres the label horizontally inside grpStatusText, using the label's current
                // width.
                this.progressForm.lblText.Left = (this.progressForm.grpStatusText.Width - this.progressForm.lblText.Width) / 2;
                return;
            }

            // The selected file decides which percentage rule applies. The first branch counts
            // page files found in workFolder, and the second covers files that
            // FreeImage.GetFileType reports as TIFF, ICO or GIF.
            string fileName = this.ofdImage.FileName;
            if ("" == Path.GetExtension(fileName).ToLower().Trim())
            {
                // Every page index from 0 is checked again on each tick.
                for (uint page = 0u; page < this.pageCount; page++)
                {
                    if (File.Exists(this.workFolder + "" + page.ToString("") + ""))
                    {
                        // Keeps the highest page index found so far, so renderedPage only grows
                        // while the timer runs.
                        this.renderedPage = Math.Max(this.renderedPage, page);
                    }
                }

                // Percentage assumes three passes per page: the highest page seen plus both
                // counters plus 3, over 3 × pageCount. For example, pageCount = 10 and a sum of
                // 15 gives 100 × 15 / 30 = 50. It is capped at 95 and never drops below the last
                // shown value.
                this.progressPercent = Convert.ToUInt32(Math.Min(95d, Math.Max(this.progressPercent, 100d * Convert.ToDouble(this.renderedPage + this.copiedPage + this.groupStartPage + 3u) / (3 * this.pageCount))));
                this.progressForm.lblText.Text = string.Concat(new object[] { "Converting Image ", this.currentImageName, "", this.progressPercent, "" });
                this.progressForm.lblText.Left = (this.progressForm.grpStatusText.Width - this.progressForm.lblText.Width) / 2;
                return;
            }

            // A file of any other type gets no label update on this tick.
            if (FreeImage.GetFileType(fileName, 0) == FREE_IMAGE_FORMAT.FIF_TIFF
                || FreeImage.GetFileType(fileName, 0) == FREE_IMAGE_FORMAT.FIF_ICO
                || FreeImage.GetFileType(fileName, 0) == FREE_IMAGE_FORMAT.FIF_GIF)
            {
                // Same rule with two passes per page. For example, pageCount = 4 and counters
                // summing to 2 give 100 × (2 + 2) / 8 = 50, again capped at 95 and never lowered.
                this.progressPercent = Convert.ToUInt32(Math.Min(95d, Math.Max(this.progressPercent, 100d * Convert.ToDouble(this.copiedPage + this.groupStartPage + 2u) / (2 * this.pageCount))));
                this.progressForm.lblText.Text = string.Concat(new object[] { "Converting Image ", this.currentImageName, "", this.progressPercent, "" });
                this.progressForm.lblText.Left = (this.progressForm.grpStatusText.Width - this.progressForm.lblText.Width) / 2;
            }
        }

        private void OnBrowseFolderClick(object sender, EventArgs e)
        {
            // Browsing does nothing unless rbnMode2 is checked.
            if (!this.rbnMode2.Checked)
            {
                return;
            }

            // A new FolderBrowserDialog replaces fbdSave on every click.
            this.fbdSave = new FolderBrowserDialog();
            // Cancelling the dialog leaves the label and outputPath unchanged.
            if (this.fbdSave.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Each of the three checks shows sFolderLocateFail with the path and returns early.
            // Only a path that exists as a directory reaches the assignments below.
            if (string.IsNullOrEmpty(this.fbdSave.SelectedPath))
            {
                MessageBox.Show(string.Format(clsMessages.sFolderLocateFail, this.fbdSave.SelectedPath));
                return;
            }

            if (string.IsNullOrEmpty(Path.GetFullPath(this.fbdSave.SelectedPath)))
            {
                MessageBox.Show(string.Format(clsMessages.sFolderLocateFail, Path.GetFullPath(this.fbdSave.SelectedPath)));
                return;
            }

            if (!Directory.Exists(Path.GetFullPath(this.fbdSave.SelectedPath)))
            {
                MessageBox.Show(string.Format(clsMessages.sFolderLocateFail, Path.GetFullPath(this.fbdSave.SelectedPath)));
                return;
            }

            // The label and outputPath receive the same full path.
            this.lblBottomInfo.Text = Path.GetFullPath(this.fbdSave.SelectedPath);
            this.outputPath = Path.GetFullPath(this.fbdSave.SelectedPath);
        }

        private void OnFileSelectionChanged(object sender, EventArgs e)
        {
            // Only reacts while rbnMode1 is checked.
            if (!this.rbnMode1.Checked)
            {
                return;
            }

            // An empty file name shows a notice and keeps the previous outputPath.
            if (string.IsNullOrEmpty(this.ofdImage.FileName))
            {
                this.lblBottomInfo.Text = "No Jpeg file selected";
                return;
            }
            this.lblBottomInfo.Text = Path.GetFileName(this.ofdImage.FileName);
            // Output goes next to the selected image, because outputPath becomes that file's
            // folder. For example, a file in C:\Images gives C:\Images.
            this.outputPath = Path.GetDirectoryName(this.ofdImage.FileName);
        }
    }
}
