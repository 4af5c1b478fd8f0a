using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace RalleZa.Controls.MFA
{
    partial class NewTwoStepAuthentication
    {
        #region Windows Component Designer Variables & Methods

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.panelPush = new System.Windows.Forms.Panel();
            this.labelPushDescription = new System.Windows.Forms.Label();
            this.picturePush = new System.Windows.Forms.PictureBox();
            this.linkLabelSwitch = new System.Windows.Forms.LinkLabel();
            this.panelOTP = new System.Windows.Forms.Panel();
            this.textOTPCode = new System.Windows.Forms.TextBox();
            this.labelOTPCode = new System.Windows.Forms.Label();
            this.labelOTP = new System.Windows.Forms.Label();
            this.panelRecoveryCodes = new System.Windows.Forms.Panel();
            this.textRecoveryCode = new System.Windows.Forms.TextBox();
            this.labelRecoveryCode = new System.Windows.Forms.Label();
            this.labelRecoveryCodes = new System.Windows.Forms.Label();
            this.panelPush.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePush)).BeginInit();
            this.panelOTP.SuspendLayout();
            this.panelRecoveryCodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(445, 196);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "&OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(364, 196);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "&Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // panelPush
            // 
            this.panelPush.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPush.Controls.Add(this.labelPushDescription);
            this.panelPush.Controls.Add(this.picturePush);
            this.panelPush.Location = new System.Drawing.Point(12, 12);
            this.panelPush.Name = "panelPush";
            this.panelPush.Size = new System.Drawing.Size(508, 178);
            this.panelPush.TabIndex = 2;
            this.panelPush.Visible = false;
            // 
            // labelPushDescription
            // 
            this.labelPushDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPushDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelPushDescription.Location = new System.Drawing.Point(106, 6);
            this.labelPushDescription.Name = "labelPushDescription";
            this.labelPushDescription.Size = new System.Drawing.Size(399, 169);
            this.labelPushDescription.TabIndex = 1;
            // 
            // picturePush
            // 
            this.picturePush.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.picturePush.Image = global::RalleZa.Controls.Properties.Resources._2FAMobileApp;
            this.picturePush.Location = new System.Drawing.Point(3, 3);
            this.picturePush.Name = "picturePush";
            this.picturePush.Size = new System.Drawing.Size(97, 172);
            this.picturePush.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picturePush.TabIndex = 0;
            this.picturePush.TabStop = false;
            // 
            // linkLabelSwitch
            // 
            this.linkLabelSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelSwitch.AutoSize = true;
            this.linkLabelSwitch.Location = new System.Drawing.Point(12, 201);
            this.linkLabelSwitch.Name = "linkLabelSwitch";
            this.linkLabelSwitch.Size = new System.Drawing.Size(127, 13);
            this.linkLabelSwitch.TabIndex = 3;
            this.linkLabelSwitch.TabStop = true;
            this.linkLabelSwitch.Text = "Use a one-time passcode";
            this.linkLabelSwitch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSwitch_LinkClicked);
            // 
            // panelOTP
            // 
            this.panelOTP.Controls.Add(this.textOTPCode);
            this.panelOTP.Controls.Add(this.labelOTPCode);
            this.panelOTP.Controls.Add(this.labelOTP);
            this.panelOTP.Location = new System.Drawing.Point(12, 12);
            this.panelOTP.Name = "panelOTP";
            this.panelOTP.Size = new System.Drawing.Size(508, 178);
            this.panelOTP.TabIndex = 2;
            this.panelOTP.Visible = false;
            // 
            // textOTPCode
            // 
            this.textOTPCode.Location = new System.Drawing.Point(222, 102);
            this.textOTPCode.MaxLength = 6;
            this.textOTPCode.Name = "textOTPCode";
            this.textOTPCode.Size = new System.Drawing.Size(100, 20);
            this.textOTPCode.TabIndex = 2;
            this.textOTPCode.TextChanged += new System.EventHandler(this.textOTPCode_TextChanged);
            this.textOTPCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textOTPCode_KeyDown);
            this.textOTPCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textOTPCode_KeyPress);
            // 
            // labelOTPCode
            // 
            this.labelOTPCode.AutoSize = true;
            this.labelOTPCode.Location = new System.Drawing.Point(181, 105);
            this.labelOTPCode.Name = "labelOTPCode";
            this.labelOTPCode.Size = new System.Drawing.Size(35, 13);
            this.labelOTPCode.TabIndex = 1;
            this.labelOTPCode.Text = "Code:";
            // 
            // labelOTP
            // 
            this.labelOTP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOTP.Location = new System.Drawing.Point(3, 3);
            this.labelOTP.Name = "labelOTP";
            this.labelOTP.Size = new System.Drawing.Size(502, 96);
            this.labelOTP.TabIndex = 0;
            this.labelOTP.Text = "Open the Time-based One-Time Passcode (Google Authenticator, Authy or 1Password) ap" +
    "p and enter the generated code bellow:";
            // 
            // panelRecoveryCodes
            // 
            this.panelRecoveryCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRecoveryCodes.Controls.Add(this.textRecoveryCode);
            this.panelRecoveryCodes.Controls.Add(this.labelRecoveryCode);
            this.panelRecoveryCodes.Controls.Add(this.labelRecoveryCodes);
            this.panelRecoveryCodes.Location = new System.Drawing.Point(12, 12);
            this.panelRecoveryCodes.Name = "panelRecoveryCodes";
            this.panelRecoveryCodes.Size = new System.Drawing.Size(508, 178);
            this.panelRecoveryCodes.TabIndex = 3;
            this.panelRecoveryCodes.Visible = false;
            // 
            // textRecoveryCode
            // 
            this.textRecoveryCode.Location = new System.Drawing.Point(222, 102);
            this.textRecoveryCode.MaxLength = 8;
            this.textRecoveryCode.Name = "textRecoveryCode";
            this.textRecoveryCode.Size = new System.Drawing.Size(100, 20);
            this.textRecoveryCode.TabIndex = 2;
            this.textRecoveryCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textRecoveryCode_KeyDown);
            // 
            // labelRecoveryCode
            // 
            this.labelRecoveryCode.AutoSize = true;
            this.labelRecoveryCode.Location = new System.Drawing.Point(181, 105);
            this.labelRecoveryCode.Name = "labelRecoveryCode";
            this.labelRecoveryCode.Size = new System.Drawing.Size(35, 13);
            this.labelRecoveryCode.TabIndex = 1;
            this.labelRecoveryCode.Text = "Code:";
            // 
            // labelRecoveryCodes
            // 
            this.labelRecoveryCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRecoveryCodes.Location = new System.Drawing.Point(3, 3);
            this.labelRecoveryCodes.Name = "labelRecoveryCodes";
            this.labelRecoveryCodes.Size = new System.Drawing.Size(502, 96);
            this.labelRecoveryCodes.TabIndex = 0;
            this.labelRecoveryCodes.Text = "If you lost the mobile device set up for the login or you can\'t access VSA X app " +
    "for OTP developes, use one of your storred backup codes:";
            // 
            // NewTwoStepAuthentication
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(532, 231);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabelSwitch);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.panelRecoveryCodes);
            this.Controls.Add(this.panelOTP);
            this.Controls.Add(this.panelPush);
            this.Name = "NewTwoStepAuthentication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Two Factor Authentication";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewTwoStepAuthentication_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewTwoStepAuthentication_FormClosed);
            this.Shown += new System.EventHandler(this.NewTwoStepAuthentication_Shown);
            this.panelPush.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturePush)).EndInit();
            this.panelOTP.ResumeLayout(false);
            this.panelOTP.PerformLayout();
            this.panelRecoveryCodes.ResumeLayout(false);
            this.panelRecoveryCodes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #region Control Variables

        Button bOK;
        Button bCancel;
        Panel panelPush;
        PictureBox picturePush;
        Label labelPushDescription;
        LinkLabel linkLabelSwitch;
        Panel panelOTP;
        TextBox textOTPCode;
        Label labelOTPCode;
        Label labelOTP;
        Panel panelRecoveryCodes;
        TextBox textRecoveryCode;
        Label labelRecoveryCode;
        Label labelRecoveryCodes;

        #endregion
    }
}
