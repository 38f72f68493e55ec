namespace Client
{
    partial class MainForm
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.MenuStrip menuStrip = new System.Windows.Forms.MenuStrip();
            System.Windows.Forms.ToolStripMenuItem menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuItemStorage = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuItemClassification = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuItemProjects = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuItemText = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuItemLegalHold = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuItemOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.treeListFiles = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFiles)).BeginInit();
            menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemEdit});
            menuStrip.Name = "menuStrip";
            // 
            // menuItemEdit
            // 
            menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemStorage,
            menuItemClassification,
            menuItemProjects,
            menuItemText,
            menuItemLegalHold,
            new System.Windows.Forms.ToolStripSeparator(),
            menuItemOwner});
            menuItemEdit.Name = "menuItemEdit";
            menuItemEdit.Text = "Bearbeiten";
            // 
            // menuItemStorage
            // 
            menuItemStorage.Name = "menuItemStorage";
            menuItemStorage.Tag = Client.EditForm.Tabs.Storage;
            menuItemStorage.Text = "Aufbewahrung (KSU)...";
            menuItemStorage.Click += new System.EventHandler(this.menuItemTab_Click);
            // 
            // menuItemClassification
            // 
            menuItemClassification.Name = "menuItemClassification";
            menuItemClassification.Tag = Client.EditForm.Tabs.Classification;
            menuItemClassification.Text = "Vertraulichkeit...";
            menuItemClassification.Click += new System.EventHandler(this.menuItemTab_Click);
            // 
            // menuItemProjects
            // 
            menuItemProjects.Name = "menuItemProjects";
            menuItemProjects.Tag = Client.EditForm.Tabs.Projects;
            menuItemProjects.Text = "Projekte...";
            menuItemProjects.Click += new System.EventHandler(this.menuItemTab_Click);
            // 
            // menuItemText
            // 
            menuItemText.Name = "menuItemText";
            menuItemText.Tag = Client.EditForm.Tabs.Text;
            menuItemText.Text = "Freitext...";
            menuItemText.Click += new System.EventHandler(this.menuItemTab_Click);
            // 
            // menuItemLegalHold
            // 
            menuItemLegalHold.Name = "menuItemLegalHold";
            menuItemLegalHold.Tag = Client.EditForm.Tabs.LegalHold;
            menuItemLegalHold.Text = "Legal Hold...";
            menuItemLegalHold.Click += new System.EventHandler(this.menuItemTab_Click);
            // 
            // menuItemOwner
            // 
            menuItemOwner.Name = "menuItemOwner";
            menuItemOwner.Text = "Besitzer ändern...";
            menuItemOwner.Click += new System.EventHandler(this.menuItemOwner_Click);
            // 
            // treeListFiles
            // 
            this.treeListFiles.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Datei", FieldName = "Name", Visible = true, VisibleIndex = 0 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "KSU", FieldName = "Storage", Visible = true, VisibleIndex = 1 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Vertraulichkeit", FieldName = "Classification", Visible = true, VisibleIndex = 2 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Projekte", FieldName = "Projects", Visible = true, VisibleIndex = 3 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Freitext", FieldName = "Freetext", Visible = true, VisibleIndex = 4 },
            new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Legal Hold", FieldName = "LegalHolds", Visible = true, VisibleIndex = 5 }});
            this.treeListFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListFiles.Name = "treeListFiles";
            this.treeListFiles.OptionsBehavior.Editable = false;
            this.treeListFiles.OptionsSelection.MultiSelect = true;
            this.treeListFiles.TabIndex = 0;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.treeListFiles);
            this.Controls.Add(menuStrip);
            this.MainMenuStrip = menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.treeListFiles)).EndInit();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeListFiles;
    }
}
