namespace WindowsFormsApplication1 {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.grParameters = new System.Windows.Forms.GroupBox();
            this.chkColorizationGlassAttribute = new System.Windows.Forms.CheckBox();
            this.trAfterGlow = new System.Windows.Forms.TrackBar();
            this.lblAfterGlow = new System.Windows.Forms.Label();
            this.lblBlurBalance = new System.Windows.Forms.Label();
            this.trColor = new System.Windows.Forms.TrackBar();
            this.lblColorBalance = new System.Windows.Forms.Label();
            this.trBlur = new System.Windows.Forms.TrackBar();
            this.chkEnableWindowColorization = new System.Windows.Forms.CheckBox();
            this.grColors = new System.Windows.Forms.GroupBox();
            this.lblGlow = new System.Windows.Forms.Label();
            this.pbGlowColor = new System.Windows.Forms.PictureBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.pbColor = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblShiftAnimationKey = new System.Windows.Forms.Label();
            this.chkShift = new System.Windows.Forms.CheckBox();
            this.grBehaviour = new System.Windows.Forms.GroupBox();
            this.grParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trAfterGlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBlur)).BeginInit();
            this.grColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGlowColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.grBehaviour.SuspendLayout();
            this.SuspendLayout();
            // 
            // grParameters
            // 
            this.grParameters.Controls.Add(this.chkColorizationGlassAttribute);
            this.grParameters.Controls.Add(this.trAfterGlow);
            this.grParameters.Controls.Add(this.lblAfterGlow);
            this.grParameters.Controls.Add(this.lblBlurBalance);
            this.grParameters.Controls.Add(this.trColor);
            this.grParameters.Controls.Add(this.lblColorBalance);
            this.grParameters.Controls.Add(this.trBlur);
            this.grParameters.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grParameters.Location = new System.Drawing.Point(12, 88);
            this.grParameters.Name = "grParameters";
            this.grParameters.Size = new System.Drawing.Size(383, 112);
            this.grParameters.TabIndex = 6;
            this.grParameters.TabStop = false;
            this.grParameters.Text = "Parameters";
            // 
            // chkColorizationGlassAttribute
            // 
            this.chkColorizationGlassAttribute.AutoSize = true;
            this.chkColorizationGlassAttribute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkColorizationGlassAttribute.Location = new System.Drawing.Point(9, 83);
            this.chkColorizationGlassAttribute.Name = "chkColorizationGlassAttribute";
            this.chkColorizationGlassAttribute.Size = new System.Drawing.Size(339, 17);
            this.chkColorizationGlassAttribute.TabIndex = 8;
            this.chkColorizationGlassAttribute.Text = "Force High Contrast Mode (you will get the unusable transparency)";
            this.chkColorizationGlassAttribute.UseVisualStyleBackColor = true;
            this.chkColorizationGlassAttribute.CheckedChanged += new System.EventHandler(this.ValuesHandler);
            // 
            // trAfterGlow
            // 
            this.trAfterGlow.Location = new System.Drawing.Point(179, 32);
            this.trAfterGlow.Maximum = 100;
            this.trAfterGlow.Name = "trAfterGlow";
            this.trAfterGlow.Size = new System.Drawing.Size(164, 45);
            this.trAfterGlow.TabIndex = 7;
            this.trAfterGlow.TickFrequency = 10;
            this.trAfterGlow.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trAfterGlow.Visible = false;
            this.trAfterGlow.Scroll += new System.EventHandler(this.ValuesHandler);
            // 
            // lblAfterGlow
            // 
            this.lblAfterGlow.AutoSize = true;
            this.lblAfterGlow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAfterGlow.Location = new System.Drawing.Point(176, 16);
            this.lblAfterGlow.Name = "lblAfterGlow";
            this.lblAfterGlow.Size = new System.Drawing.Size(125, 13);
            this.lblAfterGlow.TabIndex = 6;
            this.lblAfterGlow.Text = "After Glow Color Balance";
            this.lblAfterGlow.Visible = false;
            // 
            // lblBlurBalance
            // 
            this.lblBlurBalance.AutoSize = true;
            this.lblBlurBalance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBlurBalance.Location = new System.Drawing.Point(176, 14);
            this.lblBlurBalance.Name = "lblBlurBalance";
            this.lblBlurBalance.Size = new System.Drawing.Size(67, 13);
            this.lblBlurBalance.TabIndex = 4;
            this.lblBlurBalance.Text = "Blur Balance";
            this.lblBlurBalance.Visible = false;
            // 
            // trColor
            // 
            this.trColor.Location = new System.Drawing.Point(9, 32);
            this.trColor.Maximum = 100;
            this.trColor.Name = "trColor";
            this.trColor.Size = new System.Drawing.Size(164, 45);
            this.trColor.TabIndex = 3;
            this.trColor.TickFrequency = 10;
            this.trColor.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trColor.Scroll += new System.EventHandler(this.ValuesHandler);
            // 
            // lblColorBalance
            // 
            this.lblColorBalance.AutoSize = true;
            this.lblColorBalance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblColorBalance.Location = new System.Drawing.Point(6, 16);
            this.lblColorBalance.Name = "lblColorBalance";
            this.lblColorBalance.Size = new System.Drawing.Size(73, 13);
            this.lblColorBalance.TabIndex = 2;
            this.lblColorBalance.Text = "Color Balance";
            // 
            // trBlur
            // 
            this.trBlur.Location = new System.Drawing.Point(179, 32);
            this.trBlur.Maximum = 100;
            this.trBlur.Name = "trBlur";
            this.trBlur.Size = new System.Drawing.Size(164, 45);
            this.trBlur.TabIndex = 5;
            this.trBlur.TickFrequency = 10;
            this.trBlur.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trBlur.Visible = false;
            this.trBlur.Scroll += new System.EventHandler(this.ValuesHandler);
            // 
            // chkEnableWindowColorization
            // 
            this.chkEnableWindowColorization.AutoSize = true;
            this.chkEnableWindowColorization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkEnableWindowColorization.Location = new System.Drawing.Point(72, 37);
            this.chkEnableWindowColorization.Name = "chkEnableWindowColorization";
            this.chkEnableWindowColorization.Size = new System.Drawing.Size(158, 17);
            this.chkEnableWindowColorization.TabIndex = 9;
            this.chkEnableWindowColorization.Text = "Enable Window Colorization";
            this.chkEnableWindowColorization.UseVisualStyleBackColor = true;
            this.chkEnableWindowColorization.CheckedChanged += new System.EventHandler(this.ValuesHandler);
            // 
            // grColors
            // 
            this.grColors.Controls.Add(this.chkEnableWindowColorization);
            this.grColors.Controls.Add(this.lblGlow);
            this.grColors.Controls.Add(this.pbGlowColor);
            this.grColors.Controls.Add(this.lblColor);
            this.grColors.Controls.Add(this.pbColor);
            this.grColors.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grColors.Location = new System.Drawing.Point(12, 12);
            this.grColors.Name = "grColors";
            this.grColors.Size = new System.Drawing.Size(383, 72);
            this.grColors.TabIndex = 5;
            this.grColors.TabStop = false;
            this.grColors.Text = "Colors";
            // 
            // lblGlow
            // 
            this.lblGlow.AutoSize = true;
            this.lblGlow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGlow.Location = new System.Drawing.Point(69, 16);
            this.lblGlow.Name = "lblGlow";
            this.lblGlow.Size = new System.Drawing.Size(58, 13);
            this.lblGlow.TabIndex = 3;
            this.lblGlow.Text = "Glow Color";
            this.lblGlow.Visible = false;
            // 
            // pbGlowColor
            // 
            this.pbGlowColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbGlowColor.Location = new System.Drawing.Point(72, 32);
            this.pbGlowColor.Name = "pbGlowColor";
            this.pbGlowColor.Size = new System.Drawing.Size(32, 32);
            this.pbGlowColor.TabIndex = 2;
            this.pbGlowColor.TabStop = false;
            this.pbGlowColor.Visible = false;
            this.pbGlowColor.Click += new System.EventHandler(this.pbGlowColor_Click);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblColor.Location = new System.Drawing.Point(6, 16);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(57, 13);
            this.lblColor.TabIndex = 1;
            this.lblColor.Text = "Main Color";
            // 
            // pbColor
            // 
            this.pbColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor.Location = new System.Drawing.Point(9, 32);
            this.pbColor.Name = "pbColor";
            this.pbColor.Size = new System.Drawing.Size(32, 32);
            this.pbColor.TabIndex = 0;
            this.pbColor.TabStop = false;
            this.pbColor.Click += new System.EventHandler(this.pbColor_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 377);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(407, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(281, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Get more apps at";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.IsLink = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(111, 17);
            this.toolStripStatusLabel2.Text = "http://dradavia.com";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // lblShiftAnimationKey
            // 
            this.lblShiftAnimationKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblShiftAnimationKey.Location = new System.Drawing.Point(6, 39);
            this.lblShiftAnimationKey.Name = "lblShiftAnimationKey";
            this.lblShiftAnimationKey.Size = new System.Drawing.Size(371, 56);
            this.lblShiftAnimationKey.TabIndex = 2;
            this.lblShiftAnimationKey.Text = "You can slow down windows animations by pressing the shift key. This is the the a" +
    "nimation you see when minimizing, maximizing or closing the window.\r\n\r\nThis opti" +
    "on requires restart of DWM.";
            // 
            // chkShift
            // 
            this.chkShift.AutoSize = true;
            this.chkShift.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkShift.Location = new System.Drawing.Point(9, 19);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(285, 17);
            this.chkShift.TabIndex = 8;
            this.chkShift.Text = "Enable Animations Slowdown (while you hold Shift key)";
            this.chkShift.UseVisualStyleBackColor = true;
            this.chkShift.CheckedChanged += new System.EventHandler(this.chkShift_CheckedChanged);
            // 
            // grBehaviour
            // 
            this.grBehaviour.Controls.Add(this.chkShift);
            this.grBehaviour.Controls.Add(this.lblShiftAnimationKey);
            this.grBehaviour.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grBehaviour.Location = new System.Drawing.Point(12, 206);
            this.grBehaviour.Name = "grBehaviour";
            this.grBehaviour.Size = new System.Drawing.Size(383, 99);
            this.grBehaviour.TabIndex = 9;
            this.grBehaviour.TabStop = false;
            this.grBehaviour.Text = "Behaviour";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(407, 399);
            this.Controls.Add(this.grBehaviour);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.grParameters);
            this.Controls.Add(this.grColors);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AeroTuner";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grParameters.ResumeLayout(false);
            this.grParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trAfterGlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trBlur)).EndInit();
            this.grColors.ResumeLayout(false);
            this.grColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGlowColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grBehaviour.ResumeLayout(false);
            this.grBehaviour.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.GroupBox grParameters;
        private System.Windows.Forms.CheckBox chkEnableWindowColorization;
        private System.Windows.Forms.CheckBox chkColorizationGlassAttribute;
        private System.Windows.Forms.TrackBar trAfterGlow;
        private System.Windows.Forms.Label lblAfterGlow;
        private System.Windows.Forms.Label lblBlurBalance;
        private System.Windows.Forms.TrackBar trColor;
        private System.Windows.Forms.Label lblColorBalance;
        private System.Windows.Forms.TrackBar trBlur;
        private System.Windows.Forms.GroupBox grColors;
        private System.Windows.Forms.Label lblGlow;
        private System.Windows.Forms.PictureBox pbGlowColor;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.PictureBox pbColor;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Label lblShiftAnimationKey;
        private System.Windows.Forms.CheckBox chkShift;
        private System.Windows.Forms.GroupBox grBehaviour;
    }
}
