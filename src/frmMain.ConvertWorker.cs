/*
 * Runs a background conversion that first gathers every page of the chosen file into one
 * LZW-compressed multipage TIFF at sTempTiff. For a PDF it uses PNGs already rendered into
 * workFolder, for GIF, TIFF or ICO it copies each frame, and any other image becomes a single
 * page. It then reads that TIFF back three pages at a time, adjusts each page's resolution and
 * writes the group to groupFile, which the TIFF, JP2 and PNG output helpers create or extend after
 * each group. Word and PDF outputs are built once all groups are done. Any thrown exception jumps
 * to a shared cleanup that releases FreeImage handles and reports failure.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using FreeImageAPI;

namespace JPG_to_Word_Converter
{

	public partial class frmMain : Form
	{

		private void BWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Declared before the try so the success cleanup and the catch block can both reach
            // whatever handle is still open.
            FIBITMAP page = new FIBITMAP();
            FIMULTIBITMAP source = new FIMULTIBITMAP(), target = new FIMULTIBITMAP();

            try
            {
				// Progress fields are reset so a repeated run does not start from the previous
				// run's page numbers.
				progressPercent = 0;
				groupStartPage = 0;
				copiedPage = 0;
				renderedPage = 0;

                // The PDF branch expects pages already rendered as workFolder + generatedNNNN.png,
                // numbered from 1 with four digits, so page index 0 reads generated0001.png.
                if (new FileInfo(ofdImage.FileName).Extension.ToLower() == ".pdf")
                {
                    if (string.IsNullOrEmpty(pdfPassword)) File.AppendAllText(Path.Combine(sAppDataFolder, "log.txt"), string.Concat(new object[] { "Extract pages from PDF: ", pageCount, " ", ofdImage.FileName, " -> ", workFolder, " ", identifierText }));
                    else File.AppendAllText(Path.Combine(sAppDataFolder, "log.txt"), string.Concat(new object[] { "Extract pages from PDF: ", pageCount, " / ", pdfPassword, " -> ", ofdImage.FileName, " -> ", workFolder, " ", identifierText }));

					for (uint i = 0; i < pageCount; i++)
					{
						copiedPage = i;

						// A missing rendered page aborts the whole conversion through the catch
						// block.
						if (!File.Exists(workFolder + "generated" + (i + 1).ToString("D4") + ".png")) throw new System.Exception();

						FREE_IMAGE_FORMAT fmt = FreeImage.GetFileType(workFolder + "generated" + (i + 1).ToString("D4") + ".png", 0);

						page = FreeImage.Load(fmt, workFolder + "generated" + (i + 1).ToString("D4") + ".png", FREE_IMAGE_LOAD_FLAGS.DEFAULT);
						if (page.IsNull) throw new System.Exception();

						// The first page creates the temp TIFF with a plain save, replacing any
						// earlier file, and every later page is appended by reopening that file.
						if (i == 0)
							if (!FreeImage.Save(FREE_IMAGE_FORMAT.FIF_TIFF, page, sTempTiff, FREE_IMAGE_SAVE_FLAGS.TIFF_LZW)) throw new System.Exception();

						if (i > 0)
						{
							if (!File.Exists(sTempTiff)) throw new System.Exception();

							if (IsFileLocked(sTempTiff)) throw new System.Exception();

							// The TIFF is reopened and closed once per page, so only the current
							// page and the file are open at a time, and the close writes the
							// appended page back with LZW.
							target = FreeImage.OpenMultiBitmap(
								FreeImage.GetFileType(sTempTiff, 0),
								sTempTiff,
								false, // create new
								false, // read only
								false, // keep cache in memory
								FREE_IMAGE_LOAD_FLAGS.DEFAULT
							);

							if (target.IsNull) throw new System.Exception();

							FreeImage.AppendPage(target, page);
							FreeImage.CloseMultiBitmap(target, FREE_IMAGE_SAVE_FLAGS.TIFF_LZW);

							target.SetNull();
						}

						FreeImage.Unload(page);
						page.SetNull();

						// Each PNG is deleted once it is in the TIFF, and a delete that fails
						// silently still aborts the run if the file remains.
						if (File.Exists(workFolder + "generated" + (i + 1).ToString("D4") + ".png"))
                        {
							try
							{
								File.Delete(workFolder + "generated" + (i + 1).ToString("D4") + ".png");
							} catch (System.Exception) { }

							if (File.Exists(workFolder + "generated" + (i + 1).ToString("D4") + ".png")) throw new System.Exception();
                        }
					}
				}
                else if (FREE_IMAGE_FORMAT.FIF_GIF == FreeImage.GetFileType(ofdImage.FileName, 0) ||
                         FREE_IMAGE_FORMAT.FIF_TIFF == FreeImage.GetFileType(ofdImage.FileName, 0) ||
                         FREE_IMAGE_FORMAT.FIF_ICO == FreeImage.GetFileType(ofdImage.FileName, 0))
                {
					// The source is opened read-only and pageCount, set before this worker ran, is
					// taken as its frame count, with the same save-first-then-append pattern as
					// the PDF branch.
					source = FreeImage.OpenMultiBitmap(
						FreeImage.GetFileType(ofdImage.FileName, 0),
						ofdImage.FileName,
						false, // create new
						true, // read only
						false, // keep cache in memory
						FREE_IMAGE_LOAD_FLAGS.DEFAULT
					);

					if (source.IsNull) throw new System.Exception();

					for (uint i = 0; i < pageCount; i++)
					{
						copiedPage = i;

						page = FreeImage.LockPage(source, (int)i);
						if (page.IsNull) throw new System.Exception();

						if (i == 0)
						{
							if (!FreeImage.Save(FREE_IMAGE_FORMAT.FIF_TIFF, page, sTempTiff, FREE_IMAGE_SAVE_FLAGS.TIFF_LZW)) throw new System.Exception();
							// On the first frame the locked page is released right after saving,
							// but later frames are released only after AppendPage has copied them
							// into target.
							FreeImage.UnlockPage(source, page, false);
						}

						if (i > 0)
						{
							if (!File.Exists(sTempTiff)) throw new System.Exception();

							if (IsFileLocked(sTempTiff)) throw new System.Exception();

							target = FreeImage.OpenMultiBitmap(
								FreeImage.GetFileType(sTempTiff, 0),
								sTempTiff,
								false, // create new
								false, // read only
								false, // keep cache in memory
								FREE_IMAGE_LOAD_FLAGS.DEFAULT
							);

							if (target.IsNull) throw new System.Exception();

							FreeImage.AppendPage(target, page);

							FreeImage.UnlockPage(source, page, false);

							FreeImage.CloseMultiBitmap(target, FREE_IMAGE_SAVE_FLAGS.TIFF_LZW);

							target.SetNull();
						}

						page.SetNull();
					}

					FreeImage.CloseMultiBitmap(source, FREE_IMAGE_SAVE_FLAGS.DEFAULT);

					source.SetNull();
				}
                else
                {
					// Any other single-image format becomes a one-page TIFF.
					page = FreeImage.Load(FreeImage.GetFileType(ofdImage.FileName, 0), ofdImage.FileName, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
					if (page.IsNull) throw new System.Exception();

					if (!FreeImage.Save(FREE_IMAGE_FORMAT.FIF_TIFF, page, sTempTiff, FREE_IMAGE_SAVE_FLAGS.TIFF_LZW)) throw new System.Exception();

					FreeImage.Unload(page);
					page.SetNull();
				}

                // The run aborts unless ReadImageFromDiskIsComplete accepts the temp TIFF.
                if (!ReadImageFromDiskIsComplete(sTempTiff)) throw new System.Exception();

                // pageCount is recomputed from the temp TIFF, and unregistered use caps it, so a
                // 7-page file yields 2 pages and only one group.
                pageCount = GetPageCount(sTempTiff, pdfPassword);
                if (!Registered) pageCount = Math.Min(2, pageCount);

                source = FreeImage.OpenMultiBitmap(
					FreeImage.GetFileType(sTempTiff, 0),
					sTempTiff,
					false, // create new
					true, // read only
					false, // keep cache in memory
					FREE_IMAGE_LOAD_FLAGS.DEFAULT
				);

				if (source.IsNull) throw new System.Exception();

				// Pages are handled in groups of three: with pageCount 7, n is 0, 3 and 6, and the
				// inner loop covers 0–2, 3–5 and then page 6 alone.
				for (uint n = 0; n < pageCount; n += 3)
				{
					groupStartPage = n;

					if (Cancelled) break;

					// groupFile is removed so each group starts from an empty file, and a failed
					// delete aborts the run.
					if (File.Exists(groupFile))
					{
						try
						{
							File.Delete(groupFile);
						} catch (System.Exception) { }

						if (File.Exists(groupFile))
						{
							throw new System.Exception();
						}
					}

					// The group file's format comes from its extension, and create-new is set.
					target = FreeImage.OpenMultiBitmap(
						FreeImage.GetFIFFromFilename(groupFile),
						groupFile,
						true, // create new
						false, // read only
						false, // keep cache in memory
						FREE_IMAGE_LOAD_FLAGS.DEFAULT
					);

					if (target.IsNull) throw new System.Exception();

					for (uint i = n; i < Math.Min(n + 3, pageCount); i++)
					{
						page = FreeImage.LockPage(source, (int)i);
						if (page.IsNull) throw new System.Exception();

						uint nXDpi, nYDpi;

						nXDpi = FreeImage.GetResolutionX(page);
						nYDpi = FreeImage.GetResolutionY(page);

						uint nMinDpi;

						// The smaller of the two resolutions decides which case applies below.
						if (nXDpi < nYDpi) nMinDpi = nXDpi; else nMinDpi = nYDpi;

						// Only minimums of 2835 or less are changed; larger resolutions are
						// written back as they are.
						if (nMinDpi <= 2835)
						{
							// A minimum of zero or exactly 2835 is replaced by a value from the
							// pixel size, using whichever of width/8.5 and height/11 is larger,
							// computed in double arithmetic.
							if (nMinDpi == 2835 || nMinDpi == 0)
							{
								uint wp = FreeImage.GetWidth(page);
								uint hp = FreeImage.GetHeight(page);

								// Example: 1700×2200 pixels gives 200 on both sides, so the width
								// side is used; 200 is not below 72, so both resolutions become
								// 200 × 39.375 = 7875.
								if (wp / 8.5 >= hp / 11)
								{
                                    // A quotient below 72 falls back to 2835, so a page 425 pixels
                                    // wide gives 50 and both resolutions become 2835.
                                    if (72 > wp / 8.5)
                                    {
                                        FreeImage.SetResolutionX(page, 2835);
                                        FreeImage.SetResolutionY(page, 2835);
                                    }
                                    else
                                    {
                                        FreeImage.SetResolutionX(page, Convert.ToUInt32(Convert.ToDouble(wp / 8.5) * 39.375));
                                        FreeImage.SetResolutionY(page, Convert.ToUInt32(Convert.ToDouble(wp / 8.5) * 39.375));
                                    }
								}
								else
								{
                                    if (72 > hp / 11)
                                    {
                                        FreeImage.SetResolutionX(page, 2835);
                                        FreeImage.SetResolutionY(page, 2835);
                                    }
                                    else
                                    {
                                        FreeImage.SetResolutionX(page, Convert.ToUInt32(Convert.ToDouble(hp / 11) * 39.375));
                                        FreeImage.SetResolutionY(page, Convert.ToUInt32(Convert.ToDouble(hp / 11) * 39.375));
                                    }
								}
							}
							else
							{
								// The smaller axis is set to 2835 and the other is scaled by the
								// same factor in integer math. For example, 300 by 150 becomes
								// 5670 by 2835. The divisor cannot be zero here, because zero went
								// to the branch above.
								if (nXDpi > nYDpi)
								{
									FreeImage.SetResolutionX(page, (nXDpi * 2835) / nYDpi);
									FreeImage.SetResolutionY(page, 2835);
								}
								else
								{
									FreeImage.SetResolutionX(page, 2835);
									FreeImage.SetResolutionY(page, (nYDpi * 2835) / nXDpi);
								}
							}
						}
						else
						{
							FreeImage.SetResolutionX(page, nXDpi);
							FreeImage.SetResolutionY(page, nYDpi);
						}

						// AppendPage copies the page into the group file before the locked page is
						// handed back to source.
						FreeImage.AppendPage(target, page);

						FreeImage.UnlockPage(source, page, false);

						page.SetNull();
					}

					// Closing the group multibitmap writes groupFile to disk with LZW compression.
					FreeImage.CloseMultiBitmap(target, FREE_IMAGE_SAVE_FLAGS.TIFF_LZW);

					target.SetNull();

					if (!ReadImageFromDiskIsComplete(groupFile)) throw new System.Exception();

					// The output is created on the first group and appended to after that; a false
					// result unchecks the option, so later groups and the final checks skip it.
					if (cbxOption2.Checked && !Cancelled)
					{
						if (!File.Exists(outputFile2))
						{
							if (!CreateTiffOutput()) cbxOption2.Checked = false;
						}
						else
						{
							if (!AppendTiffOutput()) cbxOption2.Checked = false;
						}

						// This marks the last group: with pageCount 7, n = 6 passes 6 >= 4, while
						// n = 3 does not.
						if (n >= pageCount - 3 && File.Exists(outputFile2) && cbxAutoOption.Checked)
						{
							if (!IsFileLocked(outputFile2))
							{
								OpenDocument(outputFile2);
								Thread.Sleep(2000);
							}
						}
					}

					// Same create-or-append and last-group auto-open as the TIFF output, using the
					// JP2 helpers and outputFile4.
					if (cbxOption4.Checked && !Cancelled)
					{
						if (!File.Exists(outputFile4))
						{
							if (!CreateJp2Output()) cbxOption4.Checked = false;
						}
						else
						{
							if (!AppendJp2Output()) cbxOption4.Checked = false;
						}

						if (n >= pageCount - 3 && File.Exists(outputFile4) && cbxAutoOption.Checked)
						{
							if (!IsFileLocked(outputFile4))
							{
								OpenDocument(outputFile4);
								Thread.Sleep(2000);
							}
						}
					}

					// Same pattern for the PNG output in outputFile3.
					if (cbxOption3.Checked && !Cancelled)
					{
						if (!File.Exists(outputFile3))
						{
							if (!CreatePngOutput()) cbxOption3.Checked = false;
						}
						else
						{
							if (!AppendPngOutput()) cbxOption3.Checked = false;
						}

						if (n >= pageCount - 3 && File.Exists(outputFile3) && cbxAutoOption.Checked)
						{
							if (!IsFileLocked(outputFile3))
							{
								OpenDocument(outputFile3);
								Thread.Sleep(2000);
							}
						}
					}
				}

				// The temp TIFF is closed before the Word and PDF outputs, which run once over the
				// finished conversion instead of once per group.
				FreeImage.CloseMultiBitmap(source, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
				source.SetNull();

                if (cbxOption1.Checked && !Cancelled)
                {
					// A failed build unchecks the option, which stops the auto-open below and the
					// later purchase check from counting this output.
					if (!CreateWordOutput()) cbxOption1.Checked = false;

					if (cbxOption1.Checked && File.Exists(outputFile1) && cbxAutoOption.Checked)
					{
						if (!IsFileLocked(outputFile1))
						{
							OpenDocument(outputFile1);
							Thread.Sleep(2000);
						}
					}
				}

				if (cbxOption5.Checked && !Cancelled)
                {
					if (!CreatePdfOutput()) cbxOption5.Checked = false;

					if (cbxOption5.Checked && File.Exists(outputFile5) && cbxAutoOption.Checked)
					{
						if (!IsFileLocked(outputFile5))
						{
							OpenDocument(outputFile5);
							Thread.Sleep(2000);
						}
					}
				}

				// Each release has its own try, so an exception from one does not skip the rest.
				try
				{
                    FreeImage.Unload(page);
				}
				catch (System.Exception) { }

                try
                {
					page.SetNull();
				}
				catch (System.Exception) { }

                try
                {
					FreeImage.CloseMultiBitmap(target, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
				}
				catch (System.Exception) { }

                try
                {
					target.SetNull();
				}
				catch (System.Exception) { }

                try
                {
					FreeImage.CloseMultiBitmap(source, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
				}
				catch (System.Exception) { }

                try
                {
					source.SetNull();
				}
				catch (System.Exception) { }

				// After a non-cancelled unregistered run that left any checked output on disk, the
				// purchase link is opened.
				if (!Registered && !Cancelled)
				{
					if ((cbxOption1.Checked && File.Exists(outputFile1)) ||
						(cbxOption2.Checked && File.Exists(outputFile2)) ||
						(cbxOption3.Checked && File.Exists(outputFile3)) ||
						(cbxOption4.Checked && File.Exists(outputFile4)) ||
						(cbxOption5.Checked && File.Exists(outputFile5)))
					{
						OpenDocument(urlPurchase.ToString());
						Thread.Sleep(2000);
					}
				}
			}
            catch (System.Exception)
            {
				// Every bare exception thrown by a failed check above lands here, and the selected
				// file name is cleared before the handles are released.
				ofdImage.FileName = null;

                try
                {
                    FreeImage.Unload(page);
                }
                catch (System.Exception) { }

                try
                {
                    page.SetNull();
                }
                catch (System.Exception) { }

                try
                {
                    FreeImage.CloseMultiBitmap(target, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                }
                catch (System.Exception) { }

                try
                {
                    target.SetNull();
                }
                catch (System.Exception) { }

                try
                {
                    FreeImage.CloseMultiBitmap(source, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                }
                catch (System.Exception) { }

                try
                {
                    source.SetNull();
                }
                catch (System.Exception) { }

				// Only the failure path calls ShowResult here; the success path above does not.
				ShowResult(false);
			}
		}

        /// <summary>
        /// Closes and disposes renderProgressForm when the second worker finishes, with separate
        /// tries so Dispose still runs if Close throws.
        /// </summary>
        void BWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                renderProgressForm.Close();
            }
            catch (System.Exception) { }

            try
            {
                renderProgressForm.Dispose();
            }
            catch (System.Exception) { }
        }

		/// <summary>
		/// Does the same for progressForm when the conversion worker finishes, whether it
		/// succeeded, failed or was cancelled.
		/// </summary>
		void BWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
			try
			{
				progressForm.Close();
			}
			catch (System.Exception) { }

            try
            {
                progressForm.Dispose();
            }
            catch (System.Exception) { }
        }
    }
}
