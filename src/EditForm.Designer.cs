using System;
using System.Windows.Forms;

namespace Client
{
    public partial class EditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Releases the designer-owned components container, which holds the two tooltip
        /// controllers, before the base form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are touched only when disposing is true; on the finalizer path they
            // may already be gone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabStorage = new DevExpress.XtraTab.XtraTabPage();
            this.tabClassification = new DevExpress.XtraTab.XtraTabPage();
            this.tabProject = new DevExpress.XtraTab.XtraTabPage();
            this.tabFreetext = new DevExpress.XtraTab.XtraTabPage();
            this.radioGroupClassification = new DevExpress.XtraEditors.RadioGroup();
            this.checkedListBoxProject = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControlFreetext = new DevExpress.XtraEditors.LabelControl();
            this.progressBarWorker = new DevExpress.XtraEditors.ProgressBarControl();
            this.ksuTagsTreeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.buttonAbort = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.memoEditFreetext = new DevExpress.XtraEditors.MemoEdit();
            this.labelKsuInfo = new DevExpress.XtraEditors.LabelControl();
            this.tagsTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.checkedListBoxKsuFavorites = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.toolTipControllerTreeList = new DevExpress.Utils.ToolTipController(this.components);
            this.toolTipControllerFavList = new DevExpress.Utils.ToolTipController(this.components);
            this.tabLegalHold = new DevExpress.XtraTab.XtraTabPage();
            this.checkedComboBoxLegalHold = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.checkBoxLegalHold = new DevExpress.XtraEditors.CheckEdit();
            DevExpress.XtraEditors.PanelControl panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            DevExpress.XtraEditors.LabelControl labelControl1 = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(panelControlButtons)).BeginInit();
            panelControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarWorker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tagsTabControl)).BeginInit();
            this.tagsTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxKsuFavorites)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ksuTagsTreeList)).BeginInit();
            this.tabClassification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupClassification.Properties)).BeginInit();
            this.tabProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxProject)).BeginInit();
            this.tabFreetext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFreetext.Properties)).BeginInit();
            this.tabLegalHold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxLegalHold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLegalHold.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlButtons
            // 
            panelControlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panelControlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControlButtons.Controls.Add(this.progressBarWorker);
            panelControlButtons.Controls.Add(this.buttonAbort);
            panelControlButtons.Controls.Add(this.buttonSave);
            panelControlButtons.Location = new System.Drawing.Point(0, 371);
            panelControlButtons.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            panelControlButtons.Name = "panelControlButtons";
            panelControlButtons.Size = new System.Drawing.Size(464, 40);
            panelControlButtons.TabIndex = 1;
            // 
            // progressBarWorker
            // 
            this.progressBarWorker.Location = new System.Drawing.Point(11, 6);
            this.progressBarWorker.Name = "progressBarWorker";
            this.progressBarWorker.Properties.PercentView = false;
            this.progressBarWorker.Properties.ShowTitle = true;
            this.progressBarWorker.Size = new System.Drawing.Size(120, 22);
            this.progressBarWorker.TabIndex = 3;
            this.progressBarWorker.Visible = false;
            this.progressBarWorker.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.progressBarWorker_CustomDisplayText);
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbort.Location = new System.Drawing.Point(383, 6);
            this.buttonAbort.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(70, 22);
            this.buttonAbort.TabIndex = 2;
            this.buttonAbort.Text = "Abbrechen";
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(302, 6);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(70, 22);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(10, 7);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(404, 13);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Hinweis: Projektspezifische Tags können vom TE-Storage-Team konfiguriert werden.";
            // 
            // labelControl2
            // 
            labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl2.Location = new System.Drawing.Point(11, 15);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(440, 26);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "In dem von Ihnen ausgewählten Ordner befinden sich Daten, die dem Legal Hold unte" +
    "rliegen und nicht gelöscht werden dürfen.";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabStorage;
            this.tabControl.Size = new System.Drawing.Size(464, 367);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabStorage,
            this.tabClassification,
            this.tabProject,
            this.tabFreetext,
            this.tabLegalHold});
            // 
            // tabStorage
            // 
            this.tabStorage.Controls.Add(this.tagsTabControl);
            this.tabStorage.Controls.Add(this.labelKsuInfo);
            this.tabStorage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabStorage.Name = "tabStorage";
            this.tabStorage.Size = new System.Drawing.Size(458, 339);
            this.tabStorage.Text = "Aufbewahrung (KSU)";
            // 
            // tabClassification
            // 
            this.tabClassification.Controls.Add(this.radioGroupClassification);
            this.tabClassification.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabClassification.Name = "tabClassification";
            this.tabClassification.Size = new System.Drawing.Size(458, 339);
            this.tabClassification.Text = "Vertraulichkeit";
            // 
            // tabProject
            // 
            this.tabProject.Controls.Add(labelControl1);
            this.tabProject.Controls.Add(this.checkedListBoxProject);
            this.tabProject.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabProject.Name = "tabProject";
            this.tabProject.Size = new System.Drawing.Size(458, 339);
            this.tabProject.Text = "Projekt";
            // 
            // tabFreetext
            // 
            this.tabFreetext.Controls.Add(this.labelControlFreetext);
            this.tabFreetext.Controls.Add(this.memoEditFreetext);
            this.tabFreetext.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabFreetext.Name = "tabFreetext";
            this.tabFreetext.Size = new System.Drawing.Size(458, 339);
            this.tabFreetext.Text = "Freitext";
            // 
            // radioGroupClassification
            // 
            this.radioGroupClassification.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroupClassification.EditValue = "intern";
            this.radioGroupClassification.Location = new System.Drawing.Point(8, 8);
            this.radioGroupClassification.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.radioGroupClassification.Name = "radioGroupClassification";
            this.radioGroupClassification.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupClassification.Properties.ItemVertAlignment = DevExpress.XtraEditors.RadioItemVertAlignment.Top;
            this.radioGroupClassification.Size = new System.Drawing.Size(444, 328);
            this.radioGroupClassification.TabIndex = 2;
            this.radioGroupClassification.SelectedIndexChanged += new System.EventHandler(this.radioGroupClassification_SelectedIndexChanged);
            // 
            // checkedListBoxProject
            // 
            this.checkedListBoxProject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxProject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.checkedListBoxProject.CheckOnClick = true;
            this.checkedListBoxProject.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxProject.Location = new System.Drawing.Point(8, 24);
            this.checkedListBoxProject.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkedListBoxProject.Name = "checkedListBoxProject";
            this.checkedListBoxProject.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.checkedListBoxProject.ShowFocusRect = false;
            this.checkedListBoxProject.Size = new System.Drawing.Size(448, 307);
            this.checkedListBoxProject.TabIndex = 0;
            this.checkedListBoxProject.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxProject_ItemCheck);
            // 
            // labelControlFreetext
            // 
            this.labelControlFreetext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlFreetext.Appearance.Options.UseTextOptions = true;
            this.labelControlFreetext.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlFreetext.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFreetext.Location = new System.Drawing.Point(205, 316);
            this.labelControlFreetext.Margin = new System.Windows.Forms.Padding(10);
            this.labelControlFreetext.Name = "labelControlFreetext";
            this.labelControlFreetext.Size = new System.Drawing.Size(243, 13);
            this.labelControlFreetext.TabIndex = 1;
            this.labelControlFreetext.Text = "1024 Zeichen übrig";
            // 
            // memoEditFreetext
            // 
            this.memoEditFreetext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEditFreetext.EditValue = "";
            this.memoEditFreetext.Location = new System.Drawing.Point(10, 10);
            this.memoEditFreetext.Margin = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.memoEditFreetext.Name = "memoEditFreetext";
            this.memoEditFreetext.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.memoEditFreetext.Properties.Appearance.Options.UseFont = true;
            this.memoEditFreetext.Properties.MaxLength = 1024;
            this.memoEditFreetext.Properties.NullValuePrompt = "Geben Sie hier Ihren Text ein.";
            this.memoEditFreetext.Properties.NullValuePromptShowForEmptyValue = true;
            this.memoEditFreetext.Size = new System.Drawing.Size(438, 299);
            this.memoEditFreetext.TabIndex = 0;
            this.memoEditFreetext.EditValueChanged += new System.EventHandler(this.memoEditFreetext_EditValueChanged);
            // 
            // treeListColumn
            // 
            this.treeListColumn.Caption = "treeListColumn1";
            this.treeListColumn.FieldName = "columnValue";
            this.treeListColumn.MinWidth = 70;
            this.treeListColumn.Name = "treeListColumn";
            this.treeListColumn.Visible = true;
            this.treeListColumn.VisibleIndex = 0;
            // 
            // labelKsuInfo
            // 
            this.labelKsuInfo.AllowHtmlString = true;
            this.labelKsuInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKsuInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelKsuInfo.Appearance.Image = global::Client.Properties.Resources.info_16x16;
            this.labelKsuInfo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelKsuInfo.Appearance.Options.UseFont = true;
            this.labelKsuInfo.Appearance.Options.UseImage = true;
            this.labelKsuInfo.Appearance.Options.UseImageAlign = true;
            this.labelKsuInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelKsuInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelKsuInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelKsuInfo.Location = new System.Drawing.Point(6, 3);
            this.labelKsuInfo.Name = "labelKsuInfo";
            this.labelKsuInfo.Size = new System.Drawing.Size(445, 20);
            this.labelKsuInfo.TabIndex = 4;
            this.labelKsuInfo.Text = "Weitere Informationen zur KSU-Klassifizierung finden Sie im <href=http://google.c" +
    "om>Valvivia mynet</href>.";
            this.labelKsuInfo.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelKsuInfo_HyperlinkClick);
            // 
            // tagsTabControl
            // 
            this.tagsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tagsTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tagsTabControl.Location = new System.Drawing.Point(3, 26);
            this.tagsTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tagsTabControl.Name = "tagsTabControl";
            this.tagsTabControl.SelectedTabPage = this.xtraTabPage1;
            this.tagsTabControl.Size = new System.Drawing.Size(460, 318);
            this.tagsTabControl.TabIndex = 6;
            this.tagsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.checkedListBoxKsuFavorites);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(431, 312);
            this.xtraTabPage1.Text = "Favoriten";
            // 
            // checkedListBoxKsuFavorites
            // 
            this.checkedListBoxKsuFavorites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxKsuFavorites.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.checkedListBoxKsuFavorites.CheckOnClick = true;
            this.checkedListBoxKsuFavorites.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxKsuFavorites.ItemHeight = 18;
            this.checkedListBoxKsuFavorites.Location = new System.Drawing.Point(19, 3);
            this.checkedListBoxKsuFavorites.Name = "checkedListBoxKsuFavorites";
            this.checkedListBoxKsuFavorites.Padding = new System.Windows.Forms.Padding(5);
            this.checkedListBoxKsuFavorites.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.checkedListBoxKsuFavorites.Size = new System.Drawing.Size(405, 306);
            this.checkedListBoxKsuFavorites.TabIndex = 5;
            this.checkedListBoxKsuFavorites.ToolTipController = this.toolTipControllerFavList;
            this.checkedListBoxKsuFavorites.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.checkedListBoxKsuFavorites_ItemChecking);
            this.checkedListBoxKsuFavorites.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxKsuFavorites_ItemCheck);
            // 
            // toolTipControllerFavList
            // 
            this.toolTipControllerFavList.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipControllerFavList_GetActiveObjectInfo);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.ksuTagsTreeList);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(438, 307);
            this.xtraTabPage2.Text = "Alle KSU-Tags";
            // 
            // ksuTagsTreeList
            // 
            this.ksuTagsTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ksuTagsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ksuTagsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn});
            this.ksuTagsTreeList.Location = new System.Drawing.Point(2, 3);
            this.ksuTagsTreeList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ksuTagsTreeList.Name = "ksuTagsTreeList";
            this.ksuTagsTreeList.OptionsBehavior.Editable = false;
            this.ksuTagsTreeList.OptionsBehavior.ImmediateEditor = false;
            this.ksuTagsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ksuTagsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ksuTagsTreeList.OptionsSelection.MultiSelect = true;
            this.ksuTagsTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.ksuTagsTreeList.OptionsView.ShowCheckBoxes = true;
            this.ksuTagsTreeList.OptionsView.ShowColumns = false;
            this.ksuTagsTreeList.OptionsView.ShowHorzLines = false;
            this.ksuTagsTreeList.OptionsView.ShowIndicator = false;
            this.ksuTagsTreeList.OptionsView.ShowVertLines = false;
            this.ksuTagsTreeList.Size = new System.Drawing.Size(430, 301);
            this.ksuTagsTreeList.TabIndex = 0;
            this.ksuTagsTreeList.ToolTipController = this.toolTipControllerTreeList;
            this.ksuTagsTreeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeList_BeforeCheckNode);
            this.ksuTagsTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCheckNode);
            this.ksuTagsTreeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeList_CustomDrawNodeCheckBox);
            this.ksuTagsTreeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseClick);
            // 
            // toolTipControllerTreeList
            // 
            this.toolTipControllerTreeList.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipControllerTreeList_GetActiveObjectInfo);
            // 
            // tabLegalHold
            // 
            this.tabLegalHold.Controls.Add(this.checkedComboBoxLegalHold);
            this.tabLegalHold.Controls.Add(this.checkBoxLegalHold);
            this.tabLegalHold.Controls.Add(labelControl2);
            this.tabLegalHold.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabLegalHold.Name = "tabLegalHold";
            this.tabLegalHold.Size = new System.Drawing.Size(458, 339);
            this.tabLegalHold.Text = "Legal Hold";
            // 
            // checkedComboBoxLegalHold
            // 
            this.checkedComboBoxLegalHold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedComboBoxLegalHold.Enabled = false;
            this.checkedComboBoxLegalHold.Location = new System.Drawing.Point(30, 87);
            this.checkedComboBoxLegalHold.Name = "checkedComboBoxLegalHold";
            this.checkedComboBoxLegalHold.Properties.AllowMultiSelect = true;
            this.checkedComboBoxLegalHold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxLegalHold.Properties.SelectAllItemVisible = false;
            this.checkedComboBoxLegalHold.Size = new System.Drawing.Size(414, 20);
            this.checkedComboBoxLegalHold.TabIndex = 6;
            this.checkedComboBoxLegalHold.EditValueChanged += new System.EventHandler(this.checkedComboBoxLegalHold_EditValueChanged);
            // 
            // checkBoxLegalHold
            // 
            this.checkBoxLegalHold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLegalHold.Location = new System.Drawing.Point(11, 51);
            this.checkBoxLegalHold.Name = "checkBoxLegalHold";
            this.checkBoxLegalHold.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxLegalHold.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxLegalHold.Properties.Caption = "Ja, meine markierten Dateien unterliegen dem Legal Hold und sollen vor dem Lösche" +
    "n über den TE-Storage Dateimanager geschützt werden";
            this.checkBoxLegalHold.Size = new System.Drawing.Size(440, 30);
            this.checkBoxLegalHold.TabIndex = 4;
            this.checkBoxLegalHold.CheckedChanged += new System.EventHandler(this.checkBoxLegalHold_CheckedChanged);
            // 
            // EditForm
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonAbort;
            this.ClientSize = new System.Drawing.Size(464, 411);
            this.ControlBox = false;
            this.Controls.Add(panelControlButtons);
            this.Controls.Add(this.tabControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(450, 400);
            this.Name = "EditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tags bearbeiten";
            ((System.ComponentModel.ISupportInitialize)(panelControlButtons)).EndInit();
            panelControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarWorker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabStorage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tagsTabControl)).EndInit();
            this.tagsTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxKsuFavorites)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ksuTagsTreeList)).EndInit();
            this.tabClassification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupClassification.Properties)).EndInit();
            this.tabProject.ResumeLayout(false);
            this.tabProject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxProject)).EndInit();
            this.tabFreetext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFreetext.Properties)).EndInit();
            this.tabLegalHold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxLegalHold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLegalHold.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; the partial class with the dialog logic reads
        /// and wires these fields, so renaming one here means renaming it there.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabStorage;
        private DevExpress.XtraTab.XtraTabPage tabClassification;
        private DevExpress.XtraTab.XtraTabPage tabProject;
        private DevExpress.XtraTab.XtraTabPage tabFreetext;
        private DevExpress.XtraEditors.RadioGroup radioGroupClassification;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxProject;
        private DevExpress.XtraEditors.LabelControl labelControlFreetext;
        private DevExpress.XtraTreeList.TreeList ksuTagsTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn;
        private DevExpress.XtraEditors.SimpleButton buttonAbort;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraEditors.MemoEdit memoEditFreetext;
        private DevExpress.XtraEditors.LabelControl labelKsuInfo;
        private DevExpress.XtraTab.XtraTabControl tagsTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxKsuFavorites;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.Utils.ToolTipController toolTipControllerTreeList;
        private DevExpress.Utils.ToolTipController toolTipControllerFavList;
        private DevExpress.XtraEditors.ProgressBarControl progressBarWorker;
        private DevExpress.XtraTab.XtraTabPage tabLegalHold;
        private DevExpress.XtraEditors.CheckEdit checkBoxLegalHold;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxLegalHold;
    }
}
