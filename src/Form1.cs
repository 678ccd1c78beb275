/*
 * Lets the user tune desktop colorization live and keep it. Load snapshots the DWM parameters into
 * DefaultColors, fills the controls and reads the Shift slowdown flag, with Loading set so the
 * resulting change events push nothing. After that, each control change goes through ValuesHandler
 * to ApplyColorization, which rebuilds Colors, applies it at once and enables Save and Cancel.
 * Save writes Colors and the flag under the current user's DWM registry key, ending dwm.exe when
 * the flag changed; Cancel reapplies DefaultColors. A worker thread checks for a newer version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsShell;
using System.Diagnostics;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using System.ComponentModel;
using System.Net;


namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Colors
        /// </summary>
        private DWM.DwmColorParams Colors = new DWM.DwmColorParams();

        /// <summary>
        /// Stores default values
        /// </summary>
        private DWM.DwmColorParams DefaultColors = new DWM.DwmColorParams();

        /// <summary>
        /// Declared as class level field to access controls in different event handlers
        /// </summary>
        private CommandLinkButton btnSave = new CommandLinkButton();
        private CommandLinkButton btnExit = new CommandLinkButton();
        private CommandLinkButton btnDefaults = new CommandLinkButton();

        /// <summary>
        /// Set while the form loads values, to avoid applying them
        /// </summary>
        private bool Loading;

        /// <summary>
        /// Set when setting was successfully saved
        /// </summary>
        private bool Saved;

        /// <summary>
        /// Original value
        /// </summary>
        private bool EnableAnimationsShift;

        /// <summary>
        /// Takes the window icon from the executable's associated icon and the title from
        /// ProductName, replacing the designer's fixed text.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.Text = ProductName;
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            this.Loading = true;

            // Save and Cancel stay disabled until ApplyColorization runs after the first real
            // change.
            btnSave.Enabled = false;

            // The buttons sit side by side, 5 pixels apart, below grBehaviour: with its top at 206
            // and height 99, Save lands at (12, 310), Cancel at (137, 310) and Exit at (272, 310).
            btnSave.Location = new System.Drawing.Point(this.grBehaviour.Left, grBehaviour.Top + grBehaviour.Height + 5);
            btnSave.Text = "Save";
            btnSave.NoteText = "Write settings to registry";
            btnSave.Width = 120;
            btnSave.Height = 63;
            btnSave.Parent = this;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);

            btnDefaults.Enabled = false;
            btnDefaults.Location = new System.Drawing.Point(btnSave.Left + btnSave.Width + 5, btnSave.Top);
            btnDefaults.Text = "Cancel";
            btnDefaults.NoteText = "Restore DWM defaults";
            btnDefaults.Width = 130;
            btnDefaults.Height = 63;
            btnDefaults.Parent = this;
            btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);

            btnExit.Location = new System.Drawing.Point(btnDefaults.Left + btnDefaults.Width + 5, btnSave.Top);
            btnExit.Text = "Exit";
            btnExit.NoteText = "Close " + this.ProductName;
            btnExit.Width = 120;
            btnExit.Height = 63;
            btnExit.Parent = this;
            btnExit.Click += new System.EventHandler(this.btnExit_Click);


            // Get current colors
            DWM.DwmpGetColorizationParameters(out DefaultColors);

            // Setting the check boxes here fires CheckedChanged, which ValuesHandler ignores while
            // Loading is true.
            ReadColorization();
            ReadRegistry();
            // Snapshot of the registry flag; Save compares against it to decide whether dwm.exe
            // must be ended.
            this.EnableAnimationsShift = chkShift.Checked;
            this.Loading = false;
            // Check updates asynchronously
            Thread t = new Thread(this.CheckUpdates);
            // Started only after loading finishes; the check marshals its prompt back through
            // Invoke.
            t.Start();
        }

        /// <summary>
        /// Copies the live DWM parameters into Colors and the controls, reading each color uint as
        /// an ARGB int. Balances are clamped into the track bar range first, since an out-of-range
        /// Value throws: a reported 150 shows as 100. The glass box is checked only for exactly 2,
        /// the colorization box only for exactly 1.
        /// </summary>
        private void ReadColorization()
        {
            DWM.DwmpGetColorizationParameters(out this.Colors);

            pbColor.BackColor = System.Drawing.Color.FromArgb((int)Colors.ColorizationColor);
            pbGlowColor.BackColor = System.Drawing.Color.FromArgb((int)Colors.ColorizationAfterglow);

            trAfterGlow.Value = Math.Min(Math.Max((int)Colors.ColorizationAfterglowBalance, trAfterGlow.Minimum), trAfterGlow.Maximum);
            trColor.Value = Math.Min(Math.Max((int)Colors.ColorizationColorBalance, trColor.Minimum), trColor.Maximum);
            trBlur.Value = Math.Min(Math.Max((int)Colors.ColorizationBlurBalance, trBlur.Minimum), trBlur.Maximum);

            chkColorizationGlassAttribute.Checked = Colors.ColorizationGlassAttribute == 2;
            chkEnableWindowColorization.Checked = Colors.EnableWindowColorization == 1;
        }

        /// <summary>
        /// Opens the key writable; a missing key leaves chkShift as it is, and a missing
        /// AnimationsShiftKey value reads as 0, unchecked.
        /// </summary>
        private void ReadRegistry()
        {
            using (RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\DWM\\", true))
            {
                if (rk != null)
                {
                    this.chkShift.Checked = 1 == (int)rk.GetValue("AnimationsShiftKey", 0);
                }
            }
        }

        /// <summary>
        /// Inverse of ReadColorization: rebuilds every field of Colors from the controls, checked
        /// boxes becoming 2 or 1 and unchecked ones 0, then applies it immediately, so Colors holds
        /// what Save will write.
        /// </summary>
        private void ApplyColorization()
        {
            Colors.ColorizationColor = (uint)pbColor.BackColor.ToArgb();
            Colors.ColorizationAfterglow = (uint)pbGlowColor.BackColor.ToArgb();
            Colors.ColorizationAfterglowBalance = (uint)trAfterGlow.Value;
            Colors.ColorizationColorBalance = (uint)trColor.Value;
            Colors.ColorizationBlurBalance = (uint)trBlur.Value;

            Colors.ColorizationGlassAttribute = (uint)(this.chkColorizationGlassAttribute.Checked ? 2: 0);
            Colors.EnableWindowColorization = (uint)(this.chkEnableWindowColorization.Checked ? 1 : 0);

            DWM.DwmpSetColorizationParameters(ref Colors, true);
            btnSave.Enabled = true;
            btnDefaults.Enabled = true;
        }

        private void btnDefaults_Click(object sender, System.EventArgs e)
        {
            // Save stays enabled only after an earlier save, when the registry may differ from the
            // restored values.
            btnSave.Enabled = this.Saved;
            DWM.DwmpSetColorizationParameters(ref DefaultColors, true);
            // Showing the restored values fires CheckedChanged; the guard keeps them from being pushed.
            this.Loading = true;
            // Also refreshes Colors from DWM, so a following Save writes the restored values.
            ReadColorization();
            this.Loading = false;
            btnDefaults.Enabled = false;
        }

        /// <summary>
        /// Writes all seven fields of Colors plus the Shift flag as DWORDs under the current user's
        /// DWM key.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            using (RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\DWM\\", true))
            {
                // Without the key nothing is written, Saved stays false and Save stays enabled.
                if (rk == null)
                    return;

                rk.SetValue("ColorizationColor", (int)Colors.ColorizationColor, RegistryValueKind.DWord);
                rk.SetValue("ColorizationAfterglow", (int)Colors.ColorizationAfterglow, RegistryValueKind.DWord);
                rk.SetValue("ColorizationColorBalance", (int)Colors.ColorizationColorBalance, RegistryValueKind.DWord);
                rk.SetValue("ColorizationAfterglowBalance", (int)Colors.ColorizationAfterglowBalance, RegistryValueKind.DWord);
                rk.SetValue("ColorizationBlurBalance", (int)Colors.ColorizationBlurBalance, RegistryValueKind.DWord);
                rk.SetValue("ColorizationGlassAttribute", (int)Colors.ColorizationGlassAttribute, RegistryValueKind.DWord);
                rk.SetValue("EnableWindowColorization", (int)Colors.EnableWindowColorization, RegistryValueKind.DWord);
                rk.SetValue("AnimationsShiftKey", this.chkShift.Checked ? 1: 0, RegistryValueKind.DWord);
            }

            // Ending dwm.exe happens only when the flag differs from the value read at load or
            // kept by the last save.
            if (this.EnableAnimationsShift != this.chkShift.Checked)
            {
                // Restart DWM (feature requires this)
                var psi = new ProcessStartInfo();
                psi.FileName = "taskkill.exe";
                psi.Arguments = "/IM dwm.exe /F";
                // The runas verb asks for elevation before taskkill forcibly ends dwm.exe.
                psi.Verb = "runas";
                try
                {
                    Process.Start(psi);
                }
                catch (Win32Exception)
                {
                    // Reached when the process cannot start, such as when the elevation prompt is
                    // declined; the flag written above is rolled back to the old value.
                    using (RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\DWM\\", true))
                    {
                        if (rk == null)
                            return;

                        rk.SetValue("AnimationsShiftKey", this.EnableAnimationsShift ? 1 : 0, RegistryValueKind.DWord);
                    }
                    // Resets chkShift to the rolled-back value; its CheckedChanged reapplies
                    // Colors through ValuesHandler, and Save is disabled again below.
                    ReadRegistry();
                }
                this.EnableAnimationsShift = this.chkShift.Checked;
            }

            btnSave.Enabled = false;
            Saved = true;
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared change handler of the track bars and colorization check boxes; it does nothing
        /// while Loading is set during a refresh.
        /// </summary>
        private void ValuesHandler(object sender, System.EventArgs e)
        {
            if (this.Loading)
                return;

            ApplyColorization();
        }

        /// <summary>
        /// Seeds the dialog from the last applied main color; cancelling leaves the picture box and
        /// DWM untouched.
        /// </summary>
        private void pbColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = System.Drawing.Color.FromArgb((int)Colors.ColorizationColor);
            if (colorDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            pbColor.BackColor = colorDialog1.Color;
            ApplyColorization();

        }

        private void pbGlowColor_Click(object sender, System.EventArgs e)
        {
            colorDialog1.Color = System.Drawing.Color.FromArgb((int)Colors.ColorizationAfterglow);
            if (colorDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            pbGlowColor.BackColor = colorDialog1.Color;

            ApplyColorization();
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            Process.Start("http://dradavia.com");
        }

        /// <summary>
        /// Runs on the worker thread: downloads a short text, compares it trimmed and lowercased
        /// with ProductVersion, and prompts on any mismatch. Invoke puts the message box on the UI
        /// thread; the empty catch keeps any failure silent.
        /// </summary>
        private void CheckUpdates()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    string Version;
                    using (Stream s = wc.OpenRead("http://dradavia.com/updates/aero8tuner.txt"))
                    using (StreamReader sr = new StreamReader(s))
                        Version = sr.ReadToEnd().Trim().ToLower();
                    if (!Version.Equals(Application.ProductVersion.ToLower().Trim()))
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (MessageBox.Show(Application.ProductName + " " + Version + " is available. Download it now?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.Yes)
                            {
                                Process.Start("http://dradavia.com/comment.php?comment.news.95");
                            }
                        }));
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// AnimationsShiftKey is not part of Colors, but routing through ValuesHandler reapplies
        /// colors and enables Save so the new flag can be written.
        /// </summary>
        private void chkShift_CheckedChanged(object sender, EventArgs e)
        {
            ValuesHandler(null, null);
        }

    }
}
