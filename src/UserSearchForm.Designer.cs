namespace Client
{
    partial class UserSearchForm
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.LabelControl labelDomain = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelFirstName = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelLastName = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelDepartment = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelPhone = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelMail = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelNtAccount = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxDomain = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditFirstName = new DevExpress.XtraEditors.TextEdit();
            this.textEditLastName = new DevExpress.XtraEditors.TextEdit();
            this.textEditDepartment = new DevExpress.XtraEditors.TextEdit();
            this.textEditPhone = new DevExpress.XtraEditors.TextEdit();
            this.textEditMail = new DevExpress.XtraEditors.TextEdit();
            this.textEditNtAccount = new DevExpress.XtraEditors.TextEdit();
            this.buttonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.treeListUsers = new DevExpress.XtraTreeList.TreeList();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeListUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDomain
            // 
            labelDomain.Location = new System.Drawing.Point(12, 15);
            labelDomain.Name = "labelDomain";
            labelDomain.Size = new System.Drawing.Size(80, 13);
            labelDomain.Text = "Domäne";
            // 
            // comboBoxDomain
            // 
            this.comboBoxDomain.Location = new System.Drawing.Point(100, 12);
            this.comboBoxDomain.Name = "comboBoxDomain";
            this.comboBoxDomain.Size = new System.Drawing.Size(200, 20);
            this.comboBoxDomain.TabIndex = 0;
            // 
            // labelFirstName
            // 
            labelFirstName.Location = new System.Drawing.Point(12, 43);
            labelFirstName.Name = "labelFirstName";
            labelFirstName.Size = new System.Drawing.Size(80, 13);
            labelFirstName.Text = "Vorname";
            // 
            // textEditFirstName
            // 
            this.textEditFirstName.Location = new System.Drawing.Point(100, 40);
            this.textEditFirstName.Name = "textEditFirstName";
            this.textEditFirstName.Size = new System.Drawing.Size(200, 20);
            this.textEditFirstName.TabIndex = 1;
            // 
            // labelLastName
            // 
            labelLastName.Location = new System.Drawing.Point(12, 71);
            labelLastName.Name = "labelLastName";
            labelLastName.Size = new System.Drawing.Size(80, 13);
            labelLastName.Text = "Nachname";
            // 
            // textEditLastName
            // 
            this.textEditLastName.Location = new System.Drawing.Point(100, 68);
            this.textEditLastName.Name = "textEditLastName";
            this.textEditLastName.Size = new System.Drawing.Size(200, 20);
            this.textEditLastName.TabIndex = 2;
            // 
            // labelDepartment
            // 
            labelDepartment.Location = new System.Drawing.Point(12, 99);
            labelDepartment.Name = "labelDepartment";
            labelDepartment.Size = new System.Drawing.Size(80, 13);
            labelDepartment.Text = "Abteilung";
            // 
            // textEditDepartment
            // 
            this.textEditDepartment.Location = new System.Drawing.Point(100, 96);
            this.textEditDepartment.Name = "textEditDepartment";
            this.textEditDepartment.Size = new System.Drawing.Size(200, 20);
            this.textEditDepartment.TabIndex = 3;
            // 
            // labelPhone
            // 
            labelPhone.Location = new System.Drawing.Point(12, 127);
            labelPhone.Name = "labelPhone";
            labelPhone.Size = new System.Drawing.Size(80, 13);
            labelPhone.Text = "Telefon";
            // 
            // textEditPhone
            // 
            this.textEditPhone.Location = new System.Drawing.Point(100, 124);
            this.textEditPhone.Name = "textEditPhone";
            this.textEditPhone.Size = new System.Drawing.Size(200, 20);
            this.textEditPhone.TabIndex = 4;
            // 
            // labelMail
            // 
            labelMail.Location = new System.Drawing.Point(12, 155);
            labelMail.Name = "labelMail";
            labelMail.Size = new System.Drawing.Size(80, 13);
            labelMail.Text = "E-Mail";
            // 
            // textEditMail
            // 
            this.textEditMail.Location = new System.Drawing.Point(100, 152);
            this.textEditMail.Name = "textEditMail";
            this.textEditMail.Size = new System.Drawing.Size(200, 20);
            this.textEditMail.TabIndex = 5;
            // 
            // labelNtAccount
            // 
            labelNtAccount.Location = new System.Drawing.Point(12, 183);
            labelNtAccount.Name = "labelNtAccount";
            labelNtAccount.Size = new System.Drawing.Size(80, 13);
            labelNtAccount.Text = "NT-Konto";
            // 
            // textEditNtAccount
            // 
            this.textEditNtAccount.Location = new System.Drawing.Point(100, 180);
            this.textEditNtAccount.Name = "textEditNtAccount";
            this.textEditNtAccount.Size = new System.Drawing.Size(200, 20);
            this.textEditNtAccount.TabIndex = 6;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(100, 208);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(70, 22);
            this.buttonSearch.TabIndex = 7;
            this.buttonSearch.Text = "Suchen";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // treeListUsers
            // 
            this.treeListUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Vorname", FieldName = "FirstName", Visible = true, VisibleIndex = 0 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Nachname", FieldName = "LastName", Visible = true, VisibleIndex = 1 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Abteilung", FieldName = "Department", Visible = true, VisibleIndex = 2 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Telefon", FieldName = "PhoneNumber", Visible = true, VisibleIndex = 3 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "E-Mail", FieldName = "MailAddress", Visible = true, VisibleIndex = 4 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "NT-Konto", FieldName = "NtUsername", Visible = true, VisibleIndex = 5 }});
            this.treeListUsers.Location = new System.Drawing.Point(12, 240);
            this.treeListUsers.Name = "treeListUsers";
            this.treeListUsers.OptionsBehavior.Editable = false;
            this.treeListUsers.Size = new System.Drawing.Size(600, 200);
            this.treeListUsers.TabIndex = 8;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(452, 450);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 22);
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "Übernehmen";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(542, 450);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 22);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // UserSearchForm
            // 
            this.AcceptButton = this.buttonSearch;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(624, 484);
            this.Controls.Add(labelDomain);
            this.Controls.Add(this.comboBoxDomain);
            this.Controls.Add(labelFirstName);
            this.Controls.Add(this.textEditFirstName);
            this.Controls.Add(labelLastName);
            this.Controls.Add(this.textEditLastName);
            this.Controls.Add(labelDepartment);
            this.Controls.Add(this.textEditDepartment);
            this.Controls.Add(labelPhone);
            this.Controls.Add(this.textEditPhone);
            this.Controls.Add(labelMail);
            this.Controls.Add(this.textEditMail);
            this.Controls.Add(labelNtAccount);
            this.Controls.Add(this.textEditNtAccount);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.treeListUsers);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neuen Besitzer suchen";
            ((System.ComponentModel.ISupportInitialize)(this.treeListUsers)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDomain;
        private DevExpress.XtraEditors.TextEdit textEditFirstName;
        private DevExpress.XtraEditors.TextEdit textEditLastName;
        private DevExpress.XtraEditors.TextEdit textEditDepartment;
        private DevExpress.XtraEditors.TextEdit textEditPhone;
        private DevExpress.XtraEditors.TextEdit textEditMail;
        private DevExpress.XtraEditors.TextEdit textEditNtAccount;
        private DevExpress.XtraEditors.SimpleButton buttonSearch;
        private DevExpress.XtraTreeList.TreeList treeListUsers;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
