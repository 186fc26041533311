/*
 * Shows one message line, a progress bar and a Cancel button for a job that runs on the UI thread
 * and drives the dialog between its own steps. The job sets Minimum and Maximum, then Value and
 * Message as it goes, and reads Canceled after each setter. The setters pump pending messages, so
 * a Cancel click runs its handler inside one of them. The click handler and the job share only the
 * canceled flag.
 */
using Dark.Net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable

namespace DaldaLin
{
    /// <summary>
    /// Progress of a long job that runs on the UI thread (Tba_TbImage.ImportImageFiles). Each
    /// setter repaints and pumps the messages, so that the window draws and Cancel is seen.
    /// </summary>
    public class ProgressDialog : Form
    {
        /// <summary>
        /// Nothing in this class sets it back to false, so a dialog instance serves a single run of
        /// a job.
        /// </summary>
        private bool canceled = false;

        private IContainer components = null;
        private Label labelMessage;
        private ProgressBar progressBar;
        private Button buttonCancel;

        public ProgressDialog()
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            InitializeComponent();
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; Pump(); }
        }
        public int Minimum
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; Pump(); }
        }
        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; Pump(); }
        }
        public int Value
        {
            get { return progressBar.Value; }
            // ProgressBar.Value throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, so the range must be set before the first Value.
            set { progressBar.Value = value; Pump(); }
        }
        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; Pump(); }
        }
        /// <summary>
        /// True once Cancel was pressed; the job checks it and stops.
        /// </summary>
        public bool Canceled
        {
            get { return canceled; }
        }

        private void Pump()
        {
            this.Refresh();
            // DoEvents runs queued messages here, so buttonCancel_Click can run re-entrantly
            // inside any setter, before the setter returns to the job.
            Application.DoEvents();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            canceled = true;
            // The button is disabled after one press; the flag already stays true, and the job is
            // left to notice it and stop.
            buttonCancel.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelMessage = new Label();
            this.progressBar = new ProgressBar();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(349, 16);
            this.labelMessage.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(349, 20);
            this.progressBar.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Location = new Point(286, 64);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(32, 32, 32);
            // Set before ClientSize: without a control box the caption comes with the text.
            this.Text = "進捗";
            this.ClientSize = new Size(373, 99);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelMessage);
            this.ForeColor = Color.FromArgb(224, 224, 224);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
