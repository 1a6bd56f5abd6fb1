using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using FreeImageAPI;
using iTextSharp.text.pdf;

namespace JPG_to_Word_Converter
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns how many pages a file has. PDFs are counted with iTextSharp and GIF, ICO and
		/// TIFF frames with FreeImage; other files count as 1 when the final check passes. A result
		/// of 0 means missing, empty, unreadable or unsupported, so callers cannot tell these cases
		/// apart.
		/// </summary>
		private int GetPageCount(string inputFile, [Optional] string password)
		{
			if (!File.Exists(inputFile))										// the file does not exist
			{
				return 0;
			}
			// A zero-length file returns 0 before any reader tries to parse it.
			if (0L >= new FileInfo(inputFile).Length)							// the file is empty
			{
				return 0;
			}

			bool isPdf = StringsEqual(GetString(3738), TrimText(ToLowerText(GetFileExtension(inputFile))));
			if (isPdf)
			{
				PdfReader reader = null;
				int pageCount;
				try
				{
					if (!string.IsNullOrEmpty(password))						// a password was given
					{
						// The password is passed in the program's text encoding, ISO-8859-1, as the PDF
						// library encodes the passwords it encrypts with.
						reader = new PdfReader(inputFile, GetBytes(GetTextEncoding(), password));
					}
					else														// otherwise...
					{
						try
						{
							reader = new PdfReader(inputFile);
						}
						catch
						{
							reader = new PdfReader(inputFile, Encoding.ASCII.GetBytes(password));
						}
					}
					pageCount = reader.NumberOfPages;							// number of pages of the PDF
					reader.Close();												// close the reader
				}
				catch (Exception)
				{
					// The reader is still null if its constructor threw, so Close can fail here;
					// that error is swallowed and 0 is returned.
					try
					{
						reader.Close();											// close the reader
					}
					catch
					{
					}
					return 0;
				}
				return pageCount;
			}

			if (FreeImage.GetFileType(inputFile, 0) == FREE_IMAGE_FORMAT.FIF_GIF
				|| FreeImage.GetFileType(inputFile, 0) == FREE_IMAGE_FORMAT.FIF_ICO
				|| FreeImage.GetFileType(inputFile, 0) == FREE_IMAGE_FORMAT.FIF_TIFF)	// multi-page image formats
			{
				FIMULTIBITMAP bitmap = default(FIMULTIBITMAP);
				try
				{
					// The file is opened read-only and not created, so closing it never writes
					// back to the source.
					bitmap = FreeImage.OpenMultiBitmap(FreeImage.GetFileType(inputFile, 0), inputFile, false, true, false, FREE_IMAGE_LOAD_FLAGS.DEFAULT); // open the multi-page bitmap
					int frameCount = FreeImage.GetPageCount(bitmap);			// get the frame count
					if (bitmap.IsNull)
					{
						throw new Exception();
					}
					FreeImage.CloseMultiBitmap(bitmap, FREE_IMAGE_SAVE_FLAGS.DEFAULT); // close the multi-page bitmap
					bitmap.SetNull();
					return frameCount;
				}
				catch (Exception)
				{
					try
					{
						FreeImage.CloseMultiBitmap(bitmap, FREE_IMAGE_SAVE_FLAGS.DEFAULT); // close the multi-page bitmap
					}
					catch (Exception)
					{
					}
					try
					{
						bitmap.SetNull();
					}
					catch (Exception)
					{
					}
					return 0;
				}
			}

			if (LoadImage(inputFile))								// a single-page file
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Static and uses the shared Cancelled and Process fields, so overlapping calls overwrite
		/// each other's Process. Returns true once the process exits, or false after any exception,
		/// after trying to kill and release it.
		/// </summary>
		private static bool RunProcess(string fileName, string arguments)
		{
			Cancelled = false;													// set 'Cancelled' to false
			Process = new System.Diagnostics.Process();							// initialize 'Process' with new process
			try
			{
				Process.StartInfo.FileName = fileName;							// set the FileName property
				Process.StartInfo.Arguments = arguments;						// set the Arguments property
				// Shell execute must stay on for WindowStyle Hidden to take effect; CreateNoWindow
				// is ignored in this mode.
				Process.StartInfo.UseShellExecute = true;						// set UseShellExecute property to true
				Process.StartInfo.CreateNoWindow = false;						// set CreateNoWindow property to false
				Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;		// set WindowStyle property to Hidden
				Process.Start();												// start the process
				// Polls every 100 ms and blocks the calling thread until the process exits, with
				// no timeout.
				while (!Process.HasExited)										// while the process has not exited...
				{
					Thread.Sleep(100);											// wait 100ms
				}
				Process.Close();
				Process.Dispose();												// release the process
				return true;
			}
			catch (Exception)
			{
				try
				{
					Process.Kill();												// kill the process
				}
				catch (Exception)
				{
				}
				try
				{
					Process.Close();
				}
				catch (Exception)
				{
				}
				try
				{
					Process.Dispose();											// release the process
				}
				catch (Exception)
				{
				}
				return false;
			}
		}

		/// <summary>
		/// Writes a copy of inputFile to outputFile with the document properties set and optional
		/// encryption. Returns false if outputFile cannot be replaced or any step fails.
		/// </summary>
		private bool ApplyPdfSettings(string inputFile, string outputFile)
		{
			PdfReader reader = null;
			PdfStamper stamper = null;
			FileStream output = null;

			try
			{
				if (File.Exists(outputFile))									// if the output file exists...
				{
					try
					{
						File.Delete(outputFile);
					}
					catch (Exception)
					{
					}
					// A leftover output that cannot be deleted, for example because it is locked,
					// aborts the call rather than being written over.
					if (File.Exists(outputFile)) throw new Exception();
				}
				reader = new PdfReader(inputFile);								// initialize the PDF reader
				output = new FileStream(outputFile, FileMode.Create, FileAccess.ReadWrite);
				stamper = new PdfStamper(reader, output);						// initialize the stamper by passing the PDF reader
				stamper.FormFlattening = false;
				System.util.INullValueDictionary<string, string> info = reader.Info;
				if (SetPDFSettings)												// if 'SetPDFSettings'...
				{
					// Existing entries are removed first because Dictionary.Add throws on a
					// duplicate key. A setting left empty therefore clears that property instead
					// of keeping the old value.
					if (info.ContainsKey(GetString(11752)))
						info.Remove(GetString(11752));

					if (info.ContainsKey(GetString(11768)))
						info.Remove(GetString(11768));

					if (info.ContainsKey(GetString(11782)))
						info.Remove(GetString(11782));

					if (info.ContainsKey(GetString(11800)))
						info.Remove(GetString(11800));

					if (info.ContainsKey(GetString(9770)))
						info.Remove(GetString(9770));

					if (!string.IsNullOrEmpty(clsPDFSettings.sAuthor))			// if clsPDFSettings.sAuthor is not empty
						info.Add(GetString(11752), clsPDFSettings.sAuthor);

					if (!string.IsNullOrEmpty(clsPDFSettings.sTitle))			// if clsPDFSettings.sTitle is not empty
						info.Add(GetString(11768), clsPDFSettings.sTitle);

					if (!string.IsNullOrEmpty(clsPDFSettings.sSubject))			// if clsPDFSettings.sSubject is not empty
						info.Add(GetString(11782), clsPDFSettings.sSubject);

					if (!string.IsNullOrEmpty(clsPDFSettings.sKeywords))		// if clsPDFSettings.sKeywords is not empty
						info.Add(GetString(11800), clsPDFSettings.sKeywords);

					if (!string.IsNullOrEmpty(clsPDFSettings.sCreator))			// if clsPDFSettings.sCreator is not empty
						info.Add(GetString(9770), clsPDFSettings.sCreator);

					if (clsPDFSettings.EncryptPDF)								// if clsPDFSettings.EncryptPDF is true
					{
						// Encryption has to be set before the stamper is closed, because Close is
						// what writes the output.
						stamper.SetEncryption(true, clsPDFSettings.sUserPassword, clsPDFSettings.sOwnerPassword, 3900); // set passwords
					}
				}
				else															// otherwise...
				{
					if (!info.ContainsKey(GetString(9770)))
					{
						info.Add(GetString(9770), GetApplicationTitle());
					}
					else if (GetApplicationTitle() != info[GetString(9770)])
					{
						info.Remove(GetString(9770));
						info.Add(GetString(9770), GetApplicationTitle());
					}
				}
				if (!info.ContainsKey(GetString(9788)))
				{
					info.Add(GetString(9788), Application.ProductName);
				}
				else if (Application.ProductName != info[GetString(9788)])
				{
					info.Remove(GetString(9788));
					info.Add(GetString(9788), Application.ProductName);
				}
				// The properties are only written out when the stamper closes.
				stamper.MoreInfo = info;										// set MoreInfo in the stamper
				try
				{
					stamper.ViewerPreferences = PdfWriter.PageLayoutOneColumn;
				}
				catch (Exception)
				{
				}
				// The stamper is closed before the reader because it still reads page content from
				// the reader while writing.
				stamper.Close();												// close the stamper
				reader.Close();													// close the reader
				return true;
			}
			catch (Exception)
			{
				// Either object may still be null if the failure happened before it was created;
				// each close is guarded separately so one failure does not skip the other.
				try
				{
					stamper.Close();											// close the stamper
				}
				catch (Exception)
				{
				}
				try
				{
					reader.Close();												// close the reader
				}
				catch (Exception)
				{
				}
				// Closing the stamper closes the output too; this closes it when the stamper was
				// never made.
				try
				{
					output.Close();
				}
				catch (Exception)
				{
				}
				return false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose, not during finalization.
			if (disposing && components != null)
			{
				components.Dispose();											// dispose of the components
			}
			base.Dispose(disposing);
		}
	}
}
