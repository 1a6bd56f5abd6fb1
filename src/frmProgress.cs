/*
 * A borderless, screen-centered progress dialog with a marquee bar and a status label that keeps
 * itself centered. Its controls are public fields, so other code can set the status text. Cancel
 * kills, closes and disposes frmMain.Process, passes frmMain.sTempPath to frmMain.EmptyDir, and
 * sets frmMain.Cancelled. It then hides, closes and disposes this form. Each step has its own try
 * block, so one failure does not skip the later steps.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using JPG_to_Word_Converter.Properties;

namespace JPG_to_Word_Converter
{
    public class frmProgress : Form
    {
        private IContainer components = null;

        public Button btnCancel;

        public Label lblText;

        public ProgressBar ProgressBar;

        public GroupBox grpStatusText;

        public GroupBox grpProgressBar;

        private Panel panel1;
        
        public frmProgress()
        {
            InitializeComponent();
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                frmMain.Process.Kill();
            }
            catch (Exception)
            {
            }
            try
            {
                frmMain.Process.Close();
            }
            catch (Exception)
            {
            }
            try
            {
                frmMain.Process.Dispose();
            }
            catch (Exception)
            {
            }
            try
            {
                frmMain.EmptyDir(frmMain.sTempPath);
            }
            catch (Exception)
            {
            }
            try
            {
                frmMain.Cancelled = true;
            }
            catch (Exception)
            {
            }
            try
            {
                if (Visible)
                {
                    Hide();
                }
            }
            catch (Exception)
            {
            }
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
            try
            {
                Dispose();
            }
            catch (Exception)
            {
            }
            
        }
        
        private void frmProgress_Load(object sender, EventArgs e)
        {
            Icon = Resources.AppIcon;
            // Pending window messages are processed before the label width is read for centering.
            Application.DoEvents();
            // The label is centered in its group box: with a group width of 565 and a label width
            // of 101, Left = (565 - 101) / 2 = 232.
            lblText.Left = (grpStatusText.Width - lblText.Width) / 2;
            lblText.Left = (grpStatusText.Width - lblText.Width) / 2;
        }

        private void lblText_TextChanged(object sender, EventArgs e)
        {
            Application.DoEvents();
            // A text change can resize the AutoSize label, so centering is redone with the new
            // width.
            lblText.Left = (grpStatusText.Width - lblText.Width) / 2;
            lblText.Left = (grpStatusText.Width - lblText.Width) / 2;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Because of CancelButton, pressing Escape also runs btnCancel_Click. The marquee style
        /// animates without a Value, so no percentage is reported.
        /// </summary>
        private void InitializeComponent()
        {
            grpStatusText = new GroupBox();
            lblText = new Label();
            grpProgressBar = new GroupBox();
            btnCancel = new Button();
            ProgressBar = new ProgressBar();
            panel1 = new Panel();
            grpStatusText.SuspendLayout();
            grpProgressBar.SuspendLayout();
            SuspendLayout();
            
            grpStatusText.Controls.Add(this.lblText);
            grpStatusText.Location = new System.Drawing.Point(12, 12);
            grpStatusText.Name = "grpStatusText";
            grpStatusText.Size = new System.Drawing.Size(565, 45);
            grpStatusText.TabIndex = 3;
            grpStatusText.TabStop = false;

            lblText.AutoSize = true;
            lblText.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblText.Location = new System.Drawing.Point(232, 16);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(101, 17);
            lblText.TabIndex = 1;
            lblText.Text = "Converting PDF";
            lblText.TextChanged += new EventHandler(lblText_TextChanged);

            grpProgressBar.Controls.Add(this.btnCancel);
            grpProgressBar.Controls.Add(this.ProgressBar);
            grpProgressBar.Location = new System.Drawing.Point(12, 63);
            grpProgressBar.Name = "grpProgressBar";
            grpProgressBar.Size = new System.Drawing.Size(565, 60);
            grpProgressBar.TabIndex = 4;
            grpProgressBar.TabStop = false;

            btnCancel.AutoSize = true;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Location = new System.Drawing.Point(484, 19);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 27);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            ProgressBar.Location = new System.Drawing.Point(6, 19);
            ProgressBar.Name = "ProgressBar";
            ProgressBar.Size = new System.Drawing.Size(472, 27);
            ProgressBar.Style = ProgressBarStyle.Marquee;
            ProgressBar.TabIndex = 2;
            
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(589, 140);
            panel1.TabIndex = 5;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = this.btnCancel;
            ClientSize = new System.Drawing.Size(589, 140);
            ControlBox = false;
            Controls.Add(this.grpProgressBar);
            Controls.Add(this.grpStatusText);
            Controls.Add(this.panel1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            Name = "frmProgress";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmProgress";
            Load += new EventHandler(frmProgress_Load);
            grpStatusText.ResumeLayout(false);
            grpStatusText.PerformLayout();
            grpProgressBar.ResumeLayout(false);
            grpProgressBar.PerformLayout();
            ResumeLayout(false);
        }

    }
}
