namespace Client
{
    partial class LoginForm
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.LabelControl labelUser = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditUser = new DevExpress.XtraEditors.TextEdit();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelUser
            // 
            labelUser.Location = new System.Drawing.Point(12, 15);
            labelUser.Name = "labelUser";
            labelUser.Size = new System.Drawing.Size(80, 13);
            labelUser.Text = "Benutzername";
            // 
            // labelPassword
            // 
            labelPassword.Location = new System.Drawing.Point(12, 43);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new System.Drawing.Size(80, 13);
            labelPassword.Text = "Passwort";
            // 
            // textEditUser
            // 
            this.textEditUser.Location = new System.Drawing.Point(100, 12);
            this.textEditUser.Name = "textEditUser";
            this.textEditUser.Size = new System.Drawing.Size(200, 20);
            this.textEditUser.TabIndex = 0;
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(100, 40);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(200, 20);
            this.textEditPassword.TabIndex = 1;
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 70);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(288, 13);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(150, 92);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(70, 22);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Anmelden";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(230, 92);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 22);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(312, 126);
            this.Controls.Add(labelUser);
            this.Controls.Add(labelPassword);
            this.Controls.Add(this.textEditUser);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anmeldung";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditUser;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.LabelControl labelMessage;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
