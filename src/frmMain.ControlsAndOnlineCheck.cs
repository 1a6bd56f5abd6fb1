/*
 * Supplies four helpers of the main form: a machine identifier built from serial digits, a switch
 * of the form's controls between a loaded and an empty state, an online licence and update check,
 * and a directory removal that tries several delete calls in turn. GetSerial and WebService are
 * static and touch no controls. WebService reads and writes static fields such as Registered and
 * updateChecked, which the rest of the form shares. UpdateControls(false) ends by deleting
 * sTempPath, so it removes whatever temporary files are stored there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Scans the first 20 characters of the first physical drive's WMI Tag and keeps only the
		/// digits. If that gives nothing, it does the same with the operating system serial, and
		/// after that it uses a fixed string. The result is therefore never null or empty.
		/// </summary>
		private static string GetSerial()
		{
			try
			{
				string text = string.Empty;
				string text2 = "";
				try
				{
					// Any failure in this WMI query drops through to the operating system serial
					// below.
					ManagementObject managementObject = new ManagementObject(string.Concat("win32_physicalmedia", ".", "tag=\\\\.\\PHYSICALDRIVE0"));
					managementObject.Get();
					string text3 = managementObject["tag"].ToString();
					if (!string.IsNullOrEmpty(text3))
					{
						text3 = text3.Trim();
					}
					if (!string.IsNullOrEmpty(text3))
					{
						text3 = text3.ToUpper();
						// A trimmed tag "AB12-34" yields "1234". A tag with no digits in its first
						// 20 characters leaves text2 empty, so control falls through.
						for (int i = 0; i < Math.Min(20, text3.Length); i++)
						{
							if (char.IsDigit(text3[i]))
							{
								text2 += text3[i].ToString();
							}
						}
						if (!string.IsNullOrEmpty(text2))
						{
							text2 = text2.ToUpper().Trim();
						}
						if (!string.IsNullOrEmpty(text2))
						{
							return text2;
						}
					}
				}
				catch (Exception)
				{
				}
				try
				{
					// Only the first Win32_OperatingSystem instance is read. text2 is still empty
					// here, because the drive branch returns whenever it collected a digit.
					ManagementObjectCollection managementObjectCollection = new ManagementClass("Win32_OperatingSystem").GetInstances();
					foreach (ManagementObject item in managementObjectCollection)
					{
						text = item.Properties["SerialNumber"].Value.ToString();
						break;
					}
					if (!string.IsNullOrEmpty(text))
					{
						text = text.Trim();
					}
					if (!string.IsNullOrEmpty(text))
					{
						text = text.ToUpper();
						for (int j = 0; j < Math.Min(20, text.Length); j++)
						{
							if (char.IsDigit(text[j]))
							{
								text2 += text[j].ToString();
							}
						}
						if (!string.IsNullOrEmpty(text2))
						{
							text2 = text2.ToUpper().Trim();
						}
						if (!string.IsNullOrEmpty(text2))
						{
							return text2;
						}
					}
					// The same fixed value is returned by both catch blocks below.
					return "605396877";
				}
				catch (Exception)
				{
				}
				return "605396877";
			}
			catch (Exception)
			{
				return "605396877";
			}
		}

		/// <summary>
		/// Every step has its own empty catch, so one failing control does not stop the later
		/// steps.
		/// </summary>
		private void UpdateControls(bool bEnable)
		{
			// Unchecking and then rechecking the selected mode button raises its CheckedChanged
			// events again with its current state.
			if (rbnMode1.Checked)
			{
				try
				{
					rbnMode1.Checked = false;
				}
				catch (Exception)
				{
				}
				try
				{
					rbnMode1.Checked = true;
				}
				catch (Exception)
				{
				}
			}
			if (rbnMode2.Checked)
			{
				try
				{
					rbnMode2.Checked = false;
				}
				catch (Exception)
				{
				}
				try
				{
					rbnMode2.Checked = true;
				}
				catch (Exception)
				{
				}
			}
			if (bEnable)
			{
				try
				{
					if (!btnWordFileMake.Enabled)
					{
						btnWordFileMake.Enabled = true;
					}
				}
				catch (Exception)
				{
				}
				try
				{
					if (!btnDocumentApply.Enabled)
					{
						btnDocumentApply.Enabled = true;
					}
				}
				catch (Exception)
				{
				}
				try
				{
					// Processes pending window messages so the newly enabled buttons repaint
					// before the remaining updates.
					Application.DoEvents();
				}
				catch (Exception)
				{
				}
				try
				{
					btnFirst.Enabled = true;
					btnPrev.Enabled = true;
					btnNext.Enabled = true;
					btnLast.Enabled = true;
					gbxPreview.Enabled = true;
					pnlPageNavi.Enabled = true;
					lblPage.Enabled = true;
				}
				catch (Exception)
				{
				}
				try
				{
					SetPDFSettings = false;
				}
				catch (Exception)
				{
				}
				try
				{
					// SafeFileName shows only the chosen image's file name, without its folder.
					lblTopInfo.Text = ofdImage.SafeFileName;
				}
				catch (Exception)
				{
				}
				return;
			}
			try
			{
				if (btnDocumentApply.Enabled)
				{
					btnDocumentApply.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (btnWordFileMake.Enabled)
				{
					btnWordFileMake.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (pbxMain.Image != null)
				{
					pbxMain.Image = null;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				lblPage.Text = "";
			}
			catch (Exception)
			{
			}
			try
			{
				if (lblPage.Enabled)
				{
					lblPage.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (btnFirst.Enabled)
				{
					btnFirst.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (btnPrev.Enabled)
				{
					btnPrev.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (btnNext.Enabled)
				{
					btnNext.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (btnLast.Enabled)
				{
					btnLast.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (gbxPreview.Enabled)
				{
					gbxPreview.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (pnlPageNavi.Enabled)
				{
					pnlPageNavi.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				lblTopInfo.Text = "";
			}
			catch (Exception)
			{
			}
			// This call has no try around it, so any exception that escapes DeleteDirectory
			// reaches the caller.
			DeleteDirectory(sTempPath);
		}

		/// <summary>
		/// A HEAD request with a 5 second timeout must answer 200 before anything else runs.
		/// Otherwise the method returns and leaves Registered untouched. The later update check
		/// runs only while updateChecked is false.
		/// </summary>
		public static void WebService()
		{
			try
			{
				WebRequest webRequest = WebRequest.Create(new global::JPG_to_Word_Converter.WebService.WebService().Url);
				webRequest.Method = "HEAD";
				webRequest.Timeout = 5000;
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				try
				{
					if (httpWebResponse.StatusCode != HttpStatusCode.OK)
					{
						return;
					}
				}
				finally
				{
					if (httpWebResponse != null)
					{
						((IDisposable)httpWebResponse).Dispose();
					}
				}
			}
			catch (Exception)
			{
				return;
			}
			try
			{
				if (!string.IsNullOrEmpty(sEMail) && !string.IsNullOrEmpty(sKey) && !string.IsNullOrEmpty(staticSetting1))
				{
					// A reply that Convert.ToBoolean cannot convert lands in the catch below. That
					// catch changes Registered only when qqpkoh3ukC is set, and it skips the
					// update check.
					Registered = Convert.ToBoolean(new global::JPG_to_Word_Converter.WebService.WebService().Verify(sEMail, sKey, staticSetting1));
				}
				else
				{
					Registered = false;
				}
			}
			catch (Exception)
			{
				if (qqpkoh3ukC)
				{
					Registered = true;
				}
				return;
			}
			if (qqpkoh3ukC)
			{
				Registered = true;
			}
			if (updateChecked)
			{
				return;
			}
			// Set before the request, so a failed or declined update check is not repeated on
			// later calls.
			updateChecked = true;
			try
			{
				WebRequest webRequest2 = WebRequest.Create(updateUri.ToString());
				webRequest2.Method = "HEAD";
				webRequest2.Timeout = 5000;
				HttpWebResponse httpWebResponse2 = (HttpWebResponse)webRequest2.GetResponse();
				try
				{
					if (httpWebResponse2.StatusCode != HttpStatusCode.OK)
					{
						return;
					}
				}
				finally
				{
					if (httpWebResponse2 != null)
					{
						((IDisposable)httpWebResponse2).Dispose();
					}
				}
			}
			catch (Exception)
			{
				return;
			}
			DateTime now;
			try
			{
				// Asks the service for the product's latest release date. Any failure becomes 1
				// January 1900.
				now = Convert.ToDateTime(new global::JPG_to_Word_Converter.WebService.WebService().Version(Application.ProductName.Trim()));
			}
			catch (Exception)
			{
				now = new DateTime(1900, 1, 1);
			}
			try
			{
				// The product version is read as a date, with Major as the year, Minor as the
				// month and Build as the day. The prompt appears only when the service date is
				// more than two days after that date. A version whose parts form no valid date
				// throws here and is swallowed, so no prompt appears.
				bool flag = now > new DateTime(new Version(Application.ProductVersion).Major, new Version(Application.ProductVersion).Minor, new Version(Application.ProductVersion).Build).AddDays(2.0);
				if (flag)
				{
					bool flag2 = DialogResult.Yes == MessageBox.Show(string.Concat(new string[10]
					{
						"",
						Application.ProductName,
						" ",
						Environment.NewLine,
						Environment.NewLine,
						"V",
						Environment.NewLine,
						Environment.NewLine,
						" %",
						Environment.NewLine
					}), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					if (flag2)
					{
						// Only Yes opens the update address. No and Cancel do nothing.
						OpenDocument(updateUri.ToString());
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs DeleteDirectory, then tries a recursive Directory.Delete and a recursive
		/// DirectoryInfo.Delete, ignoring each failure. Once an earlier step has removed the
		/// folder, the later calls fail silently.
		/// </summary>
		private void ForceDeleteDirectory(string TargetDirectory)
		{
			DeleteDirectory(TargetDirectory);
			try
			{
				Directory.Delete(TargetDirectory, true);
			}
			catch (Exception)
			{
			}
			try
			{
				new DirectoryInfo(TargetDirectory).Delete(true);
			}
			catch (Exception)
			{
			}
		}
	}
}
