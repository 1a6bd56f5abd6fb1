/*
 * Shows one page of the chosen image file in the preview box, and adds static helpers for files,
 * connectivity and image probing. SelectPage picks one of three paths from the source file: one
 * format, matched by extension, has its page produced at a numbered file in workFolder while
 * BWorker2 runs behind a modal progress dialog; TIFF, ICO and GIF are opened as multipage bitmaps
 * and the page is locked; anything else is loaded as one image. Each path rescales with FreeImage,
 * saves sTempPng and reads it back into pbxMain, then deletes it and updates the navigation
 * buttons and page label. Any failure clears the preview and temporary files and calls
 * ShowViewer(false).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
namespace JPG_to_Word_Converter
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// iRow is zero-based; it becomes currentPage and is the index passed to LockPage.
		/// </summary>
		private void SelectPage(int iRow)
		{
			System.IO.FileStream fs = null;
			FreeImageAPI.FIBITMAP b = default(FreeImageAPI.FIBITMAP);
			// The page as loaded or locked, before b holds its rescaled copy.
			FreeImageAPI.FIBITMAP p = default(FreeImageAPI.FIBITMAP);
			FreeImageAPI.FIMULTIBITMAP m = default(FreeImageAPI.FIMULTIBITMAP);
			// The page number in the file name is one-based, so iRow 0 gives the number 1
			// formatted with GetString(9282).
			string sPageFile = string.Concat(workFolder, GetString(7334), (iRow + 1).ToString(GetString(9282)), GetString(9298));

			currentPage = iRow;

			try
			{
				// A leftover temp PNG that cannot be deleted stops the method before anything is
				// shown, because Save below would write over a file in use.
				if (System.IO.File.Exists(sTempPng)) { try { System.IO.File.Delete(sTempPng); } catch (Exception) { }; if (System.IO.File.Exists(sTempPng)) return; }
				if (!pnlPageNavi.Visible) pnlPageNavi.Visible = true;
				if (!gbxPreview.Visible) gbxPreview.Visible = true;

				if (GetString(3738) == System.IO.Path.GetExtension(ofdImage.FileName).Trim().ToUpper())
				{
					// A stale page file is removed so that its existence after the dialog closes
					// can show that this render produced it.
					if (System.IO.File.Exists(sPageFile))
					{
						try { System.IO.File.Delete(sPageFile); } catch (Exception) { };
						if (System.IO.File.Exists(sPageFile)) return;
					}

					renderProgressForm = new frmProgress();
					renderProgressForm.lblText.Text = string.Concat(new object[] { GetString(11550), iRow + 1, GetString(11588), pageCount });
					renderProgressForm.btnCancel.Enabled = false;
					renderProgressForm.btnCancel.Visible = false;
					renderProgressForm.ProgressBar.Width = renderProgressForm.grpProgressBar.Width - 12;
					// ShowDialog blocks until the dialog closes; success is judged only by
					// sPageFile existing afterwards, so a render that leaves no file just returns
					// with the old image in place.
					BWorker2.RunWorkerAsync();

					try { if (!renderProgressForm.IsDisposed) { renderProgressForm.ShowDialog(this); } } catch (Exception) { };
					try { if (!renderProgressForm.IsDisposed) { renderProgressForm.Close(); renderProgressForm.Dispose(); } } catch (Exception) { };

					if (!System.IO.File.Exists(sPageFile)) return;
					b = FreeImageAPI.FreeImage.Load(FreeImageAPI.FreeImage.GetFileType(sPageFile, 0), sPageFile, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
					if (b.IsNull) throw new Exception();
					// FreeImage takes resolution in dots per metre; Convert.ToUInt32 rounds 3937.5
					// half to even, giving 3938.
					FreeImageAPI.FreeImage.SetResolutionX(b, System.Convert.ToUInt32(3937.5));
					FreeImageAPI.FreeImage.SetResolutionY(b, System.Convert.ToUInt32(3937.5));
					p = b;
					// Rescale stretches to the exact size given, without keeping aspect ratio;
					// with pbxMain at 400 by 500 this path and the multipage path produce 800 by
					// 1000, while the single-image path at 81 produces 400 by 500.
					b = FreeImageAPI.FreeImage.Rescale(p, pbxMain.Width * 2, pbxMain.Height * 2, FreeImageAPI.FREE_IMAGE_FILTER.FILTER_LANCZOS3);
					FreeImageAPI.FreeImage.Unload(p);
					if (!FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_PNG, b, sTempPng, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION)) throw new Exception();
					System.IO.File.Delete(sPageFile);
					FreeImageAPI.FreeImage.Unload(b);
				}
				else if (FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF == FreeImageAPI.FreeImage.GetFileType(ofdImage.FileName, 0) || FreeImageAPI.FREE_IMAGE_FORMAT.FIF_ICO == FreeImageAPI.FreeImage.GetFileType(ofdImage.FileName, 0) || FreeImageAPI.FREE_IMAGE_FORMAT.FIF_GIF == FreeImageAPI.FreeImage.GetFileType(ofdImage.FileName, 0)) // .TIF .ICO .GIF
				{
					// Opened read-only (create_new false, read_only true), matching the unchanged
					// unlock below.
					m = FreeImageAPI.FreeImage.OpenMultiBitmap(FreeImageAPI.FreeImage.GetFileType(ofdImage.FileName, 0), ofdImage.FileName, false, true, false, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
					if (m.IsNull) throw new Exception();
					p = FreeImageAPI.FreeImage.LockPage(m, iRow);
					if (p.IsNull) throw new Exception();
					FreeImageAPI.FreeImage.SetResolutionX(p, System.Convert.ToUInt32(3937.5));
					FreeImageAPI.FreeImage.SetResolutionY(p, System.Convert.ToUInt32(3937.5));
					b = FreeImageAPI.FreeImage.Rescale(p, pbxMain.Width * 2, pbxMain.Height * 2, FreeImageAPI.FREE_IMAGE_FILTER.FILTER_LANCZOS3);
					if (!FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_PNG, b, sTempPng, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION)) throw new Exception();
					// Unlock with changed = false so the rescale is not stored in the multipage
					// file; the rescaled copy is released on its own.
					FreeImageAPI.FreeImage.UnlockPage(m, p, false);
					FreeImageAPI.FreeImage.Unload(b);
					FreeImageAPI.FreeImage.CloseMultiBitmap(m, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT);
					m.SetNull();
				}
				else
				{
					b = FreeImageAPI.FreeImage.Load(FreeImageAPI.FreeImage.GetFileType(ofdImage.FileName, 0), ofdImage.FileName, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
					if (b.IsNull) throw new Exception();
					FreeImageAPI.FreeImage.SetResolutionX(b, System.Convert.ToUInt32(3937.5));
					FreeImageAPI.FreeImage.SetResolutionY(b, System.Convert.ToUInt32(3937.5));
					p = b;
					b = FreeImageAPI.FreeImage.Rescale(p, pbxMain.Width, pbxMain.Height, FreeImageAPI.FREE_IMAGE_FILTER.FILTER_LANCZOS3);
					FreeImageAPI.FreeImage.Unload(p);
					if (!FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_PNG, b, sTempPng, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION)) throw new Exception();
					FreeImageAPI.FreeImage.Unload(b);
				}

				// b's bitmap was already unloaded; nulling the handle keeps the catch block from
				// unloading it again if reading the PNG fails.
				b.SetNull();

				fs = new System.IO.FileStream(sTempPng, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				// A copy, because the stream is closed next and GDI+ needs the stream of an image it draws.
				pbxMain.Image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(fs));
				fs.Close();

				// The temp PNG is no longer needed once its pixels have been copied into the
				// bitmap.
				if (System.IO.File.Exists(sTempPng)) { try { System.IO.File.Delete(sTempPng); } catch (Exception) { }; if (System.IO.File.Exists(sTempPng)) return; }
				// With several pages, the last page hides Next and Last, page 0 hides First and
				// Prev, and any middle page shows all four; a single page hides all four. The
				// last-page test comes first, so with pageCount 1 this branch is never reached.
				if (1 < pageCount)
				{
					if (pageCount == currentPage + 1)
					{
						btnFirst.Visible = true;
						btnPrev.Visible = true;
						btnNext.Visible = false;
						btnLast.Visible = false;
					}
					else if (0 == currentPage)
					{
						btnFirst.Visible = false;
						btnPrev.Visible = false;
						btnNext.Visible = true;
						btnLast.Visible = true;
					}
					else
					{
						btnFirst.Visible = true;
						btnPrev.Visible = true;
						btnNext.Visible = true;
						btnLast.Visible = true;
					}
				}
				else
				{
					btnFirst.Visible = false;
					btnPrev.Visible = false;
					btnNext.Visible = false;
					btnLast.Visible = false;
				}

				lblPage.Text = string.Concat(new object[] { GetString(11600), currentPage + 1, GetString(11588), pageCount });
				lblPage.Refresh();
			}
			catch (Exception)
			{
				// Each cleanup step is wrapped on its own because the failure may have come before
				// any of these objects existed; fs or renderProgressForm can still be null, and
				// the resulting exception is swallowed.
				try { renderProgressForm.Close(); } catch (Exception) { };
				try { renderProgressForm.Dispose(); } catch (Exception) { };

				try { fs.Close(); } catch (Exception) { };
				try { FreeImageAPI.FreeImage.Unload(b); } catch (Exception) { };
				try { b.SetNull(); } catch (Exception) { };

				try { FreeImageAPI.FreeImage.CloseMultiBitmap(m, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT); } catch (Exception) { };
				try { m.SetNull(); } catch (Exception) { };

				try { pbxMain.Image = null; } catch (Exception) { };

				try { if (System.IO.File.Exists(sPageFile)) { System.IO.File.Delete(sPageFile); } } catch (Exception) { };
				try { if (System.IO.File.Exists(sTempPng)) { System.IO.File.Delete(sTempPng); } } catch (Exception) { };

				ShowViewer(false);
			}
		}

		/// <summary>
		/// Reports true whenever the open fails for any reason, so a missing or access-denied file
		/// also counts as locked.
		/// </summary>
		private static bool IsFileLocked(string sFile)
		{
			System.IO.FileStream fs = null;

			try
			{
				System.Threading.Thread.Sleep(100);
				// Opening for read and write while sharing only writing fails if another handle
				// already has the file open for reading, and fails on any open that denies
				// writing.
				fs = new System.IO.FileStream(sFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Write);
				fs.Close();

				return false;
			}
			catch (Exception)
			{
				try { fs.Close(); } catch (Exception) { };

				return true;
			}
		}
		private static bool Check_Connection()
		{
			// Three checks are tried in order: adapter status, then pings, then InternetGetConnectedState. The
			// first conclusive result wins.
			bool net_IsConnected = default;

			try
			{
				// Only a definite "no network" returns here; an exception moves on to the ping
				// check.
				if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) { return false; }
			}
			catch (Exception) { }

			try
			{
				System.Collections.Generic.List<string> ping_url_list = new System.Collections.Generic.List<string> { GetString(11614), GetString(11646) };
				using (System.Net.NetworkInformation.Ping ping_net_Ping = new System.Net.NetworkInformation.Ping())
				foreach (string ping_url in ping_url_list)
				{
					// Each host gets a 1000 ms timeout; a failed reply moves to the next host, and
					// an exception such as an unresolvable name leaves the loop and falls through
					// to the last check.
					System.Net.NetworkInformation.PingReply ping_net_PingReply = ping_net_Ping.Send(ping_url, 1000);
					if (ping_net_PingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
					{
						return true;
					}
				}
			}
			catch (Exception) { }

			try
			{
				int connectionDescription;
				// Its result is returned as is, so when the pings fail the answer comes from this
				// call, with false on an exception.
				net_IsConnected = InternetGetConnectedState(out connectionDescription, 0);
			}
			catch (Exception) { net_IsConnected = false; }

			return net_IsConnected;
		}
		/// <summary>
		/// Polls in 100 ms sleeps until the end time has passed, so the wait is rounded up: 250 ms
		/// sleeps three times, about 300 ms. It blocks the calling thread.
		/// </summary>
		private static void WaitMilliseconds(int value)
		{
			DateTime endTime = DateTime.UtcNow.AddMilliseconds(value);
			while ((DateTime.UtcNow > endTime == false))
			{
				System.Threading.Thread.Sleep(100);
			}
		}
		/// <summary>
		/// True only when the file exists, is non-empty, and can be opened for reading after a
		/// short wait.
		/// </summary>
		private static bool ReadImageFromDiskIsComplete(string sImageFile)
		{
			System.IO.FileStream fs = null;

			try
			{
				if (System.IO.File.Exists(sImageFile) == false) { return false; }
				if (1 > new System.IO.FileInfo(sImageFile).Length) { return false; }

				DateTime endTime = DateTime.UtcNow.AddMilliseconds(100);
				// endTime is 100 ms ahead, so at least one 100 ms sleep runs before the open is
				// tried.
				while ((DateTime.UtcNow > endTime == false)) { System.Threading.Thread.Sleep(100); }

				// This constructor shares only reading, so the open fails and false is returned
				// while another handle still has the file open for writing.
				fs = new System.IO.FileStream(sImageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				fs.Close();

				return true;
			}
			catch (Exception)
			{
				try { fs.Close(); } catch (Exception) { };

				return false;
			}
		}
		public static void EmptyDir(string sDirPath)
		{
			try
			{
				// The external command is skipped for paths holding a quote or other command-line
				// special characters; the managed deletion below runs either way.
				if (sDirPath.IndexOfAny(new char[] { '"', '&', '|', '<', '>', '^', '%' }) < 0)
				{
					// The started process is not waited for; Dispose only frees the handle, so it
					// may still be running while the loops below delete.
					System.Diagnostics.Process.Start(GetString(11682), string.Concat(GetString(11700), sDirPath, GetString(11742)))?.Dispose();
				}

				// Files and subdirectories are deleted one by one with failures ignored; a missing
				// directory or null path ends the method through the outer catch.
				foreach (System.IO.FileInfo f in new System.IO.DirectoryInfo(sDirPath).GetFiles())
				{
					try { f.Delete(); } catch (Exception) { };
				}
				foreach (System.IO.DirectoryInfo d in new System.IO.DirectoryInfo(sDirPath).GetDirectories())
				{
					try { d.Delete(true); } catch (Exception) { };
				}
			}
			catch (Exception)
			{ }
		}
		/// <summary>
		/// Probes whether FreeImage can open the file, then releases it at once; no image is kept
		/// and no exception escapes.
		/// </summary>
		public static bool LoadImage(string sImageFile)
		{
			try
			{
				if (!System.IO.File.Exists(sImageFile)) return false;

				// The same three types that SelectPage treats as multipage are probed as multipage
				// bitmaps here, opened read-only.
				if (FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF == FreeImageAPI.FreeImage.GetFileType(sImageFile, 0) || FreeImageAPI.FREE_IMAGE_FORMAT.FIF_ICO == FreeImageAPI.FreeImage.GetFileType(sImageFile, 0) || FreeImageAPI.FREE_IMAGE_FORMAT.FIF_GIF == FreeImageAPI.FreeImage.GetFileType(sImageFile, 0)) // .TIF .ICO .GIF
				{
					FreeImageAPI.FIMULTIBITMAP sImage = default;
					try
					{
						sImage = FreeImageAPI.FreeImage.OpenMultiBitmap(FreeImageAPI.FreeImage.GetFileType(sImageFile, 0), sImageFile, false, true, false, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
						if (sImage.IsNull) throw new Exception();
						FreeImageAPI.FreeImage.CloseMultiBitmap(sImage, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT);
						sImage.SetNull();
					}
					catch (Exception)
					{
						try { FreeImageAPI.FreeImage.CloseMultiBitmap(sImage, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT); } catch (Exception) { };
						try { sImage.SetNull(); } catch (Exception) { };
						return false;
					}
				}
				else
				{
					FreeImageAPI.FIBITMAP sImage = default;
					try
					{
						sImage = FreeImageAPI.FreeImage.Load(FreeImageAPI.FreeImage.GetFileType(sImageFile, 0), sImageFile, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
						if (sImage.IsNull) throw new Exception();
						FreeImageAPI.FreeImage.Unload(sImage);
						sImage.SetNull();
					}
					catch (Exception)
					{
						try { FreeImageAPI.FreeImage.Unload(sImage); } catch (Exception) { };
						try { sImage.SetNull(); } catch (Exception) { };
						return false;
					}
				}
				return true;
			}
			catch (Exception)
			{ return false; }
		}
	}
}
