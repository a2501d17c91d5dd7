namespace Obtedex.EncoreBasic.PatientView
{
    partial class PerformanceCheckView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerformanceCheckView));
            this.errorProviderIncorrect = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelErrorMessage = new System.Windows.Forms.Label();
            this.textBoxCodeE = new System.Windows.Forms.MaskedTextBox();
            this.textBoxCodeD = new System.Windows.Forms.MaskedTextBox();
            this.textBoxCodeC = new System.Windows.Forms.MaskedTextBox();
            this.textBoxCodeB = new System.Windows.Forms.MaskedTextBox();
            this.textBoxCodeA = new System.Windows.Forms.MaskedTextBox();
            this.labelCodeE = new System.Windows.Forms.Label();
            this.labelCodeA = new System.Windows.Forms.Label();
            this.labelCodeD = new System.Windows.Forms.Label();
            this.buttonSave = new Infragistics.Win.Misc.UltraButton();
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelCodeC = new System.Windows.Forms.Label();
            this.labelCodeB = new System.Windows.Forms.Label();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.errorProviderCorrect = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderIncorrect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCorrect)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderIncorrect
            // 
            this.errorProviderIncorrect.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderIncorrect.ContainerControl = this;
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.labelErrorMessage, "labelErrorMessage");
            this.labelErrorMessage.Name = "labelErrorMessage";
            // 
            // textBoxCodeE
            // 
            resources.ApplyResources(this.textBoxCodeE, "textBoxCodeE");
            this.textBoxCodeE.Name = "textBoxCodeE";
            this.textBoxCodeE.ResetOnSpace = false;
            // 
            // textBoxCodeD
            // 
            resources.ApplyResources(this.textBoxCodeD, "textBoxCodeD");
            this.textBoxCodeD.Name = "textBoxCodeD";
            this.textBoxCodeD.ResetOnSpace = false;
            // 
            // textBoxCodeC
            // 
            resources.ApplyResources(this.textBoxCodeC, "textBoxCodeC");
            this.textBoxCodeC.Name = "textBoxCodeC";
            this.textBoxCodeC.ResetOnSpace = false;
            // 
            // textBoxCodeB
            // 
            resources.ApplyResources(this.textBoxCodeB, "textBoxCodeB");
            this.textBoxCodeB.Name = "textBoxCodeB";
            this.textBoxCodeB.ResetOnSpace = false;
            // 
            // textBoxCodeA
            // 
            resources.ApplyResources(this.textBoxCodeA, "textBoxCodeA");
            this.textBoxCodeA.Name = "textBoxCodeA";
            this.textBoxCodeA.ResetOnSpace = false;
            // 
            // labelCodeE
            // 
            resources.ApplyResources(this.labelCodeE, "labelCodeE");
            this.labelCodeE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(126)))), ((int)(((byte)(173)))));
            this.labelCodeE.Name = "labelCodeE";
            // 
            // labelCodeA
            // 
            resources.ApplyResources(this.labelCodeA, "labelCodeA");
            this.labelCodeA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(126)))), ((int)(((byte)(173)))));
            this.labelCodeA.Name = "labelCodeA";
            // 
            // labelCodeD
            // 
            resources.ApplyResources(this.labelCodeD, "labelCodeD");
            this.labelCodeD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(126)))), ((int)(((byte)(173)))));
            this.labelCodeD.Name = "labelCodeD";
            // 
            // buttonSave
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(140)))), ((int)(((byte)(25)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(86)))), ((int)(((byte)(65)))));
            appearance3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.buttonSave.Appearance = appearance3;
            this.buttonSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.StyleLibraryName = "EP2StyleLibA";
            this.buttonSave.StyleSetName = "EP2_UltraButton_Action";
            this.buttonSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(126)))), ((int)(((byte)(173)))));
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // labelCodeC
            // 
            resources.ApplyResources(this.labelCodeC, "labelCodeC");
            this.labelCodeC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(126)))), ((int)(((byte)(173)))));
            this.labelCodeC.Name = "labelCodeC";
            // 
            // labelCodeB
            // 
            resources.ApplyResources(this.labelCodeB, "labelCodeB");
            this.labelCodeB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(126)))), ((int)(((byte)(173)))));
            this.labelCodeB.Name = "labelCodeB";
            // 
            // buttonCancel
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(95)))), ((int)(((byte)(88)))));
            appearance2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.buttonCancel.Appearance = appearance2;
            this.buttonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.StyleLibraryName = "EP2StyleLibA";
            this.buttonCancel.StyleSetName = "EP2_UltraButton_Cancel";
            this.buttonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // errorProviderCorrect
            // 
            this.errorProviderCorrect.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderCorrect.ContainerControl = this;
            resources.ApplyResources(this.errorProviderCorrect, "errorProviderCorrect");
            // 
            // PerformanceCheckView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.textBoxCodeE);
            this.Controls.Add(this.textBoxCodeD);
            this.Controls.Add(this.textBoxCodeC);
            this.Controls.Add(this.textBoxCodeB);
            this.Controls.Add(this.textBoxCodeA);
            this.Controls.Add(this.labelCodeE);
            this.Controls.Add(this.labelCodeA);
            this.Controls.Add(this.labelCodeD);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.labelCodeC);
            this.Controls.Add(this.labelCodeB);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PerformanceCheckView";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderIncorrect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCorrect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProviderIncorrect;
        private System.Windows.Forms.Label labelErrorMessage;
        private System.Windows.Forms.MaskedTextBox textBoxCodeE;
        private System.Windows.Forms.MaskedTextBox textBoxCodeD;
        private System.Windows.Forms.MaskedTextBox textBoxCodeC;
        private System.Windows.Forms.MaskedTextBox textBoxCodeB;
        private System.Windows.Forms.MaskedTextBox textBoxCodeA;
        private System.Windows.Forms.Label labelCodeE;
        private System.Windows.Forms.Label labelCodeA;
        private System.Windows.Forms.Label labelCodeD;
        private Infragistics.Win.Misc.UltraButton buttonSave;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelCodeC;
        private System.Windows.Forms.Label labelCodeB;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private System.Windows.Forms.ErrorProvider errorProviderCorrect;
    }
}
