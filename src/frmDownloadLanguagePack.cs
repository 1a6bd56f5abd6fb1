/*
 * A fixed-size dialog that offers help on installing an Office language pack. Clicking the label
 * or the download button passes the same fixed address to frmMain.OpenDocument, and Ignore closes
 * the form. The buttons carry OK and Cancel results, so a caller using ShowDialog can tell which
 * one was chosen.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
	public class frmDownloadLanguagePack : Form
	{
		private IContainer components;

		internal GroupBox GroupBox1;

		internal Button IgnoreBtn;

		internal Label Label1;

		internal Button DownloadBtn;

		[DebuggerNonUserCode]
		public frmDownloadLanguagePack()
		{
			components = null;
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// Runs in finally so the base form is disposed even if disposing the components
				// throws.
				base.Dispose(disposing);
			}
		}

		private void frmDownloadLanguagePack_Load(object sender, EventArgs e)
		{
			Icon = Properties.Resources.favicon;
		}

		private void Label1_Click(object sender, EventArgs e)
		{
			frmMain.OpenDocument("https://support.office.com/en-us/article/Install-or-change-the-display-and-Help-language-in-an-Office-application-84c96e4d-7c59-4fa0-b4ex-ea8368e45563?ui=en-US&rs=en-US&ad=US");
		}

		private void IgnoreBtn_Click(object sender, EventArgs e)
		{
			// Ignore is also the CancelButton, so pressing Escape reaches this handler too.
			Close();
		}

		private void DownloadBtn_Click(object sender, EventArgs e)
		{
			// This uses the same address as Label1_Click. Because the button's DialogResult is OK,
			// a modal dialog also closes after this handler.
			frmMain.OpenDocument("https://support.office.com/en-us/article/Install-or-change-the-display-and-Help-language-in-an-Office-application-84c96e4d-7c59-4fa0-b4ex-ea8368e45563?ui=en-US&rs=en-US&ad=US");
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			GroupBox1 = new GroupBox();
			IgnoreBtn = new Button();
			DownloadBtn = new Button();
			Label1 = new Label();
			GroupBox1.SuspendLayout();
			SuspendLayout();
			GroupBox1.Controls.Add(IgnoreBtn);
			GroupBox1.Controls.Add(DownloadBtn);
			GroupBox1.Location = new Point(12, 29);
			GroupBox1.Name = "GroupBox1";
			GroupBox1.Size = new Size(399, 62);
			GroupBox1.TabIndex = 3;
			GroupBox1.TabStop = false;
			IgnoreBtn.AutoSize = true;
			IgnoreBtn.DialogResult = DialogResult.Cancel;
			IgnoreBtn.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			IgnoreBtn.Location = new Point(297, 19);
			IgnoreBtn.Name = "IgnoreBtn";
			IgnoreBtn.Size = new Size(96, 37);
			IgnoreBtn.TabIndex = 1;
			IgnoreBtn.Text = "Ignore";
			IgnoreBtn.UseVisualStyleBackColor = true;
			IgnoreBtn.Click += new EventHandler(IgnoreBtn_Click);
			DownloadBtn.AutoSize = true;
			DownloadBtn.Cursor = Cursors.Hand;
			DownloadBtn.DialogResult = DialogResult.OK;
			DownloadBtn.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			DownloadBtn.Location = new Point(6, 19);
			DownloadBtn.Name = "DownloadBtn";
			DownloadBtn.Size = new Size(285, 37);
			DownloadBtn.TabIndex = 0;
			DownloadBtn.Text = "Download Language Pack";
			DownloadBtn.UseVisualStyleBackColor = true;
			DownloadBtn.Click += new EventHandler(DownloadBtn_Click);
			Label1.AutoSize = true;
			Label1.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Label1.Location = new Point(12, 9);
			Label1.Name = "Label1";
			Label1.Size = new Size(398, 17);
			Label1.TabIndex = 4;
			Label1.Text = "In order to pages by page enhancement, you need office language pack.";
			Label1.Click += new EventHandler(Label1_Click);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = IgnoreBtn;
			ClientSize = new Size(423, 103);
			Controls.Add(Label1);
			Controls.Add(GroupBox1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "frmDownloadLanguagePack";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Download Language Pack";
			Load += new EventHandler(frmDownloadLanguagePack_Load);
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
