/*
 * Shows the configured enterprise root directory, judges it valid when a chart script file exists
 * beneath it, and lets the user replace it through the registry. On load, RefreshDisplay reads the
 * directory from OpsysInfo, tests it with RootDirCorrect, and sets the status label text and the
 * OK or error image. The Change button asks for a new path and warns if that path fails the same
 * test. It then writes the path through RegUtils and calls RefreshDisplay again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DataPAToolkit;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EnterpriseRootDirToolkit
{
    [DesignerGenerated]
    public class MainForm : Form
    {
        private IContainer components;

        [AccessedThroughProperty("KryptonPanel1")]
        private KryptonPanel _KryptonPanel1;

        [AccessedThroughProperty("lblCurrentStatus")]
        private KryptonLabel _lblCurrentStatus;

        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;

        [AccessedThroughProperty("btnChange")]
        private KryptonButton _btnChange;

        public MainForm()
        {
            // The handler is attached before InitializeComponent, but it runs only when the form
            // is first shown, so the label and picture box already exist by then.
            base.Load += MainForm_Load;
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
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager rm = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            KryptonPanel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
            PictureBox1 = new global::System.Windows.Forms.PictureBox();
            lblCurrentStatus = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
            btnChange = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((global::System.ComponentModel.ISupportInitialize)KryptonPanel1).BeginInit();
            KryptonPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            this.SuspendLayout();
            KryptonPanel1.Controls.Add(btnChange);
            KryptonPanel1.Controls.Add(PictureBox1);
            KryptonPanel1.Controls.Add(lblCurrentStatus);
            KryptonPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            KryptonPanel1.Location = new global::System.Drawing.Point(0, 0);
            KryptonPanel1.Name = "KryptonPanel1";
            KryptonPanel1.Size = new global::System.Drawing.Size(762, 53);
            KryptonPanel1.TabIndex = 0;
            PictureBox1.BackColor = global::System.Drawing.Color.Transparent;
            PictureBox1.Image = global::EnterpriseRootDirToolkit.My.Resources.Resources.ConnectionOK;
            PictureBox1.Location = new global::System.Drawing.Point(12, 12);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new global::System.Drawing.Size(19, 20);
            PictureBox1.TabIndex = 1;
            PictureBox1.TabStop = false;
            lblCurrentStatus.Location = new global::System.Drawing.Point(37, 12);
            lblCurrentStatus.Name = "lblCurrentStatus";
            lblCurrentStatus.Size = new global::System.Drawing.Size(98, 20);
            lblCurrentStatus.TabIndex = 0;
            lblCurrentStatus.Values.Text = "lblCurrentStatus";
            btnChange.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            btnChange.Location = new global::System.Drawing.Point(660, 12);
            btnChange.Name = "btnChange";
            btnChange.Size = new global::System.Drawing.Size(90, 25);
            btnChange.TabIndex = 2;
            btnChange.Values.Text = "Change";
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(762, 53);
            this.Controls.Add(KryptonPanel1);
            this.Icon = (global::System.Drawing.Icon)rm.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "DataPA Enterprise Root directory utility";
            ((global::System.ComponentModel.ISupportInitialize)KryptonPanel1).EndInit();
            KryptonPanel1.ResumeLayout(false);
            KryptonPanel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual KryptonPanel KryptonPanel1
        {
            get
            {
                return _KryptonPanel1;
            }
            // A synchronized instance setter locks on the form itself while the field is replaced.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _KryptonPanel1 = value;
            }
        }

        internal virtual KryptonLabel lblCurrentStatus
        {
            get
            {
                return _lblCurrentStatus;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCurrentStatus = value;
            }
        }

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        internal virtual KryptonButton btnChange
        {
            get
            {
                return _btnChange;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate still detaches the old subscription, because delegates compare
                // equal by target and method. Assigning btnChange in InitializeComponent is what
                // wires up the click handler.
                EventHandler handler = new EventHandler(btnChange_Click);
                if (_btnChange != null)
                {
                    _btnChange.Click -= handler;
                }
                _btnChange = value;
                if (_btnChange != null)
                {
                    _btnChange.Click += handler;
                }
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            RefreshDisplay();
        }

        private void RefreshDisplay()
        {
            // EnterpriseRootDir is read here and again inside RootDirCorrect, so the text and the
            // check each take their own reading.
            lblCurrentStatus.Text = "Current enterprise root dir is set to " + OpsysInfo.EnterpriseRootDir();
            if (RootDirCorrect())
            {
                lblCurrentStatus.Text += ". This is configured correctly.";
                PictureBox1.Image = global::EnterpriseRootDirToolkit.My.Resources.Resources.ConnectionOK;
            }
            else
            {
                lblCurrentStatus.Text += ". This not correct configured correctly.";
                PictureBox1.Image = global::EnterpriseRootDirToolkit.My.Resources.Resources.ConnectionError;
            }
        }

        private bool RootDirCorrect()
        {
            return RootDirCorrect(OpsysInfo.EnterpriseRootDir());
        }

        private bool RootDirCorrect(string dir)
        {
            // For example, the directory C:\Ent makes this test
            // C:\Ent/ChartCommon/Charts/FusionCharts.js. File.Exists returns false instead of
            // throwing when a path is invalid or unreadable, so a bad directory only shows the
            // error state.
            return File.Exists(dir + "/ChartCommon/Charts/FusionCharts.js");
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            string newRootDir = Interaction.InputBox("Enter the new enterprise root dir");
            // Cancelling the InputBox yields an empty string; nothing is changed then.
            if (newRootDir.Length == 0)
            {
                return;
            }

            // MsgBox is shown only when the entered folder fails the check; answering No leaves
            // the registry untouched.
            if (!RootDirCorrect(newRootDir) && Interaction.MsgBox("This root dir is not correct. Are you sure you wish to set it?", MsgBoxStyle.Question | MsgBoxStyle.YesNo, "Warning") == MsgBoxResult.No)
            {
                return;
            }

            // All four arguments to WriteKeyValue are passed by ref, and ref arguments must be
            // variables, which is why these values sit in locals.
            string lp_strKeyName = "HKEY_USER_SELECTABLE";
            string lp_strSubKey = "SOFTWARE\\Attribute\\DataPA\\FormData";
            string lp_strValueName = "EnterpriseRoot";
            RegUtils.WriteKeyValue(ref lp_strKeyName, ref lp_strSubKey, ref lp_strValueName, ref newRootDir);

            // Rereads and rechecks the directory after the write, so the label and image show the
            // state that follows the change.
            RefreshDisplay();
        }
    }
}
