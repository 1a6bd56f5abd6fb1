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
		private static string GetSerial()
		{
			try
			{
				string text = string.Empty;
				string text2 = "";
				try
				{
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

		private void UpdateControls(bool bEnable)
		{
			if (fXgQyVOA71.Checked)
			{
				try
				{
					fXgQyVOA71.Checked = false;
				}
				catch (Exception)
				{
				}
				try
				{
					fXgQyVOA71.Checked = true;
				}
				catch (Exception)
				{
				}
			}
			if (kYcQMQxH5j.Checked)
			{
				try
				{
					kYcQMQxH5j.Checked = false;
				}
				catch (Exception)
				{
				}
				try
				{
					kYcQMQxH5j.Checked = true;
				}
				catch (Exception)
				{
				}
			}
			if (bEnable)
			{
				try
				{
					if (!xP4kvQxVMG.Enabled)
					{
						xP4kvQxVMG.Enabled = true;
					}
				}
				catch (Exception)
				{
				}
				try
				{
					if (!DZgQtEFqxO.Enabled)
					{
						DZgQtEFqxO.Enabled = true;
					}
				}
				catch (Exception)
				{
				}
				try
				{
					Application.DoEvents();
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
					m2aQ32OHmg.Text = eBDQbkHxDk.SafeFileName;
				}
				catch (Exception)
				{
				}
				return;
			}
			try
			{
				if (DZgQtEFqxO.Enabled)
				{
					DZgQtEFqxO.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (xP4kvQxVMG.Enabled)
				{
					xP4kvQxVMG.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (Qh0kDPL9Zb.Image != null)
				{
					Qh0kDPL9Zb.Image = null;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				Yt6QK3bDEN.Text = "";
			}
			catch (Exception)
			{
			}
			try
			{
				if (Yt6QK3bDEN.Enabled)
				{
					ANvQqOLvTP.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (TDUQCUMflL.Enabled)
				{
					TDUQCUMflL.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (AukQHQlsig.Enabled)
				{
					AukQHQlsig.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (WvXQw9Vuny.Enabled)
				{
					WvXQw9Vuny.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (ANvQqOLvTP.Enabled)
				{
					ANvQqOLvTP.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (xpiQFUK5Sh.Enabled)
				{
					xpiQFUK5Sh.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				if (lGikGwEwaM.Enabled)
				{
					lGikGwEwaM.Enabled = false;
				}
			}
			catch (Exception)
			{
			}
			try
			{
				m2aQ32OHmg.Text = "";
			}
			catch (Exception)
			{
			}
			DeleteDirectory(sTempPath);
		}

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
				if (!string.IsNullOrEmpty(sEMail) && !string.IsNullOrEmpty(sKey) && !string.IsNullOrEmpty(Cr3khNNaqu))
				{
					Registered = Convert.ToBoolean(new global::JPG_to_Word_Converter.WebService.WebService().Verify(sEMail, sKey, Cr3khNNaqu));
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
			if (iuCkFCu3dh)
			{
				return;
			}
			iuCkFCu3dh = true;
			try
			{
				WebRequest webRequest2 = WebRequest.Create(n7aktgry0N.ToString());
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
				now = Convert.ToDateTime(new global::JPG_to_Word_Converter.WebService.WebService().Version(Application.ProductName.Trim()));
			}
			catch (Exception)
			{
				now = new DateTime(1900, 1, 1);
			}
			try
			{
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
						Process.Start(n7aktgry0N.ToString());
					}
				}
			}
			catch (Exception)
			{
			}
		}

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
