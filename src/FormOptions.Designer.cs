namespace DocConverter
{
    partial class FormOptions
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
            this.btnSaveOptions = new System.Windows.Forms.Button();
            this.btnCancelOptions = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblcheckBoxFitSheet = new System.Windows.Forms.Label();
            this.panelTitreOptions = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblOptions = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStripOptions = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTempFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabPageAdvRaccourcis = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.lblCtrlComa = new System.Windows.Forms.Label();
            this.lblCtrlShiftDel = new System.Windows.Forms.Label();
            this.lblDel = new System.Windows.Forms.Label();
            this.lblEsc = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblCtrlShiftO = new System.Windows.Forms.Label();
            this.lblCtrlO = new System.Windows.Forms.Label();
            this.lblKeysSettings = new System.Windows.Forms.Label();
            this.lblKeysClear = new System.Windows.Forms.Label();
            this.lblKeysDel = new System.Windows.Forms.Label();
            this.lblKeysEsc = new System.Windows.Forms.Label();
            this.lblKeysF5 = new System.Windows.Forms.Label();
            this.lblKeysShift = new System.Windows.Forms.Label();
            this.lblKeysO = new System.Windows.Forms.Label();
            this.tabPageAdExcel = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.lblMaxRowPerImg = new System.Windows.Forms.Label();
            this.checkBoxApplyPaginationPerImg = new System.Windows.Forms.CheckBox();
            this.checkBoxFitSheet = new System.Windows.Forms.CheckBox();
            this.numMaxRowPerPDF = new System.Windows.Forms.NumericUpDown();
            this.checkBoxIndividual = new System.Windows.Forms.CheckBox();
            this.lblMaxRowPerPDF = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxFirstWorksheet = new System.Windows.Forms.CheckBox();
            this.checkBoxWorkbook = new System.Windows.Forms.CheckBox();
            this.numMaxRowPerImg = new System.Windows.Forms.NumericUpDown();
            this.checkBoxOrientation = new System.Windows.Forms.CheckBox();
            this.checkBoxFitAllColumns = new System.Windows.Forms.CheckBox();
            this.tabPageAdOptions = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.txtDefaultSourceFolder = new System.Windows.Forms.TextBox();
            this.btnDefaultSourceBrowseFolder = new System.Windows.Forms.Button();
            this.lblDefaultSourceFolder = new System.Windows.Forms.Label();
            this.lblPourcTrackbar = new System.Windows.Forms.Label();
            this.checkBoxSource = new System.Windows.Forms.CheckBox();
            this.lblImgResolution = new System.Windows.Forms.Label();
            this.txtDefaultDestinationFolder = new System.Windows.Forms.TextBox();
            this.tbResolution = new System.Windows.Forms.TrackBar();
            this.lblMaxThreads = new System.Windows.Forms.Label();
            this.cmbPaperSize = new System.Windows.Forms.ComboBox();
            this.btnDefaultBrowseFolder = new System.Windows.Forms.Button();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.lblImgDPI = new System.Windows.Forms.Label();
            this.btnCheckUpdateNow = new System.Windows.Forms.Button();
            this.numDefaultMaxThreads = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUpdate = new System.Windows.Forms.CheckBox();
            this.checkBoxSubFolder = new System.Windows.Forms.CheckBox();
            this.cmbDefaultOutputFileType = new System.Windows.Forms.ComboBox();
            this.numDefaultTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbDefaultLanguage = new System.Windows.Forms.ComboBox();
            this.cmbDPI = new System.Windows.Forms.ComboBox();
            this.lblDefaultFormat = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblDefaultFolder = new System.Windows.Forms.Label();
            this.lblTheme = new System.Windows.Forms.Label();
            this.cmbTheme = new System.Windows.Forms.ComboBox();
            this.tabCAOptions = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.panelTitreOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStripOptions.SuspendLayout();
            this.tabPageAdvRaccourcis.SuspendLayout();
            this.tabPageAdExcel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRowPerPDF)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRowPerImg)).BeginInit();
            this.tabPageAdOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultMaxThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCAOptions)).BeginInit();
            this.tabCAOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveOptions
            // 
            this.btnSaveOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaveOptions.Image = global::DocConverter.Properties.Resources.ImgDisk24;
            this.btnSaveOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveOptions.Location = new System.Drawing.Point(252, 546);
            this.btnSaveOptions.Name = "btnSaveOptions";
            this.btnSaveOptions.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnSaveOptions.Size = new System.Drawing.Size(146, 38);
            this.btnSaveOptions.TabIndex = 0;
            this.btnSaveOptions.Text = "  Sauvegarder";
            this.btnSaveOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveOptions.UseVisualStyleBackColor = true;
            this.btnSaveOptions.Click += new System.EventHandler(this.btnSaveOptions_Click);
            // 
            // btnCancelOptions
            // 
            this.btnCancelOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelOptions.Image = global::DocConverter.Properties.Resources.octagon_xmark_c_24;
            this.btnCancelOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelOptions.Location = new System.Drawing.Point(421, 546);
            this.btnCancelOptions.Name = "btnCancelOptions";
            this.btnCancelOptions.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnCancelOptions.Size = new System.Drawing.Size(146, 38);
            this.btnCancelOptions.TabIndex = 1;
            this.btnCancelOptions.Text = "  Annuler";
            this.btnCancelOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelOptions.UseVisualStyleBackColor = true;
            this.btnCancelOptions.Click += new System.EventHandler(this.btnCancelOptions_Click);
            // 
            // toolTip
            // 
            this.toolTip.ShowAlways = true;
            // 
            // lblcheckBoxFitSheet
            // 
            this.lblcheckBoxFitSheet.AutoSize = true;
            this.lblcheckBoxFitSheet.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcheckBoxFitSheet.ForeColor = System.Drawing.Color.Silver;
            this.lblcheckBoxFitSheet.Location = new System.Drawing.Point(217, 139);
            this.lblcheckBoxFitSheet.Name = "lblcheckBoxFitSheet";
            this.lblcheckBoxFitSheet.Size = new System.Drawing.Size(255, 26);
            this.lblcheckBoxFitSheet.TabIndex = 9;
            this.lblcheckBoxFitSheet.Text = "It is not recommended to check this box \r\nif the spreadsheets contain more than 100 rows.";
            this.toolTip.SetToolTip(this.lblcheckBoxFitSheet, "It is not recommended to check this box \r\nif the spreadsheets contain more than 100 rows.");
            // 
            // panelTitreOptions
            // 
            this.panelTitreOptions.BackColor = System.Drawing.Color.FromArgb(0, 44, 57);
            this.panelTitreOptions.Controls.Add(this.pictureBox1);
            this.panelTitreOptions.Controls.Add(this.lblOptions);
            this.panelTitreOptions.Controls.Add(this.btnClose);
            this.panelTitreOptions.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panelTitreOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitreOptions.Location = new System.Drawing.Point(0, 0);
            this.panelTitreOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitreOptions.Name = "panelTitreOptions";
            this.panelTitreOptions.Padding = new System.Windows.Forms.Padding(2);
            this.panelTitreOptions.Size = new System.Drawing.Size(600, 32);
            this.panelTitreOptions.TabIndex = 17;
            this.panelTitreOptions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitreOptions_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::DocConverter.Properties.Resources.IconOutline32;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.BackColor = System.Drawing.Color.Transparent;
            this.lblOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOptions.Location = new System.Drawing.Point(42, 10);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(133, 15);
            this.lblOptions.TabIndex = 1;
            this.lblOptions.Text = "DocConverter - Options";
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.Location = new System.Drawing.Point(574, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // statusStripOptions
            // 
            this.statusStripOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelVersion,
            this.toolStripStatusLabelTempFolder});
            this.statusStripOptions.Location = new System.Drawing.Point(0, 620);
            this.statusStripOptions.Name = "statusStripOptions";
            this.statusStripOptions.Size = new System.Drawing.Size(600, 22);
            this.statusStripOptions.TabIndex = 19;
            this.statusStripOptions.Text = "statusStrip1";
            // 
            // toolStripStatusLabelVersion
            // 
            this.toolStripStatusLabelVersion.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            this.toolStripStatusLabelVersion.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelVersion.Text = "v";
            // 
            // toolStripStatusLabelTempFolder
            // 
            this.toolStripStatusLabelTempFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelTempFolder.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabelTempFolder.Name = "toolStripStatusLabelTempFolder";
            this.toolStripStatusLabelTempFolder.Size = new System.Drawing.Size(78, 17);
            this.toolStripStatusLabelTempFolder.Text = "Temp Folder :";
            this.toolStripStatusLabelTempFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageAdvRaccourcis
            // 
            this.tabPageAdvRaccourcis.Controls.Add(this.lblCtrlComa);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblCtrlShiftDel);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblDel);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblEsc);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblF5);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblCtrlShiftO);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblCtrlO);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblKeysSettings);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblKeysClear);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblKeysDel);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblKeysEsc);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblKeysF5);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblKeysShift);
            this.tabPageAdvRaccourcis.Controls.Add(this.lblKeysO);
            this.tabPageAdvRaccourcis.Image = global::DocConverter.Properties.Resources.IconKeyboard;
            this.tabPageAdvRaccourcis.ImageSize = new System.Drawing.Size(24, 24);
            this.tabPageAdvRaccourcis.Location = new System.Drawing.Point(1, 33);
            this.tabPageAdvRaccourcis.Name = "tabPageAdvRaccourcis";
            this.tabPageAdvRaccourcis.ShowCloseButton = true;
            this.tabPageAdvRaccourcis.Size = new System.Drawing.Size(536, 422);
            this.tabPageAdvRaccourcis.TabBackColor = System.Drawing.Color.FromArgb(0, 96, 120);
            this.tabPageAdvRaccourcis.TabForeColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageAdvRaccourcis.TabIndex = 3;
            this.tabPageAdvRaccourcis.Text = " Raccourcis clavier";
            this.tabPageAdvRaccourcis.ThemesEnabled = false;
            // 
            // lblCtrlComa
            // 
            this.lblCtrlComa.AutoSize = true;
            this.lblCtrlComa.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCtrlComa.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            this.lblCtrlComa.Location = new System.Drawing.Point(291, 271);
            this.lblCtrlComa.Name = "lblCtrlComa";
            this.lblCtrlComa.Size = new System.Drawing.Size(44, 15);
            this.lblCtrlComa.TabIndex = 13;
            this.lblCtrlComa.Text = "Ctrl + ,";
            // 
            // lblCtrlShiftDel
            // 
            this.lblCtrlShiftDel.AutoSize = true;
            this.lblCtrlShiftDel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCtrlShiftDel.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            this.lblCtrlShiftDel.Location = new System.Drawing.Point(291, 240);
            this.lblCtrlShiftDel.Name = "lblCtrlShiftDel";
            this.lblCtrlShiftDel.Size = new System.Drawing.Size(101, 15);
            this.lblCtrlShiftDel.TabIndex = 12;
            this.lblCtrlShiftDel.Text = "Ctrl + Shift + Del";
            // 
            // lblDel
            // 
            this.lblDel.AutoSize = true;
            this.lblDel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDel.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            this.lblDel.Location = new System.Drawing.Point(291, 209);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(26, 15);
            this.lblDel.TabIndex = 11;
            this.lblDel.Text = "Del";
            // 
            // lblEsc
            // 
            this.lblEsc.AutoSize = true;
            this.lblEsc.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEsc.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            this.lblEsc.Location = new System.Drawing.Point(291, 178);
            this.lblEsc.Name = "lblEsc";
            this.lblEsc.Size = new System.Drawing.Size(24, 15);
            this.lblEsc.TabIndex = 10;
            this.lblEsc.Text = "Esc";
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF5.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            this.lblF5.Location = new System.Drawing.Point(291, 147);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(20, 15);
            this.lblF5.TabIndex = 9;
            this.lblF5.Text = "F5";
            // 
            // lblCtrlShiftO
            // 
            this.lblCtrlShiftO.AutoSize = true;
            this.lblCtrlShiftO.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCtrlShiftO.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            this.lblCtrlShiftO.Location = new System.Drawing.Point(291, 116);
            this.lblCtrlShiftO.Name = "lblCtrlShiftO";
            this.lblCtrlShiftO.Size = new System.Drawing.Size(91, 15);
            this.lblCtrlShiftO.TabIndex = 8;
            this.lblCtrlShiftO.Text = "Ctrl + Shift + O";
            // 
            // lblCtrlO
            // 
            this.lblCtrlO.AutoSize = true;
            this.lblCtrlO.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCtrlO.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            this.lblCtrlO.Location = new System.Drawing.Point(291, 85);
            this.lblCtrlO.Name = "lblCtrlO";
            this.lblCtrlO.Size = new System.Drawing.Size(50, 15);
            this.lblCtrlO.TabIndex = 7;
            this.lblCtrlO.Text = "Ctrl + O";
            // 
            // lblKeysSettings
            // 
            this.lblKeysSettings.AutoSize = true;
            this.lblKeysSettings.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblKeysSettings.Location = new System.Drawing.Point(71, 271);
            this.lblKeysSettings.Name = "lblKeysSettings";
            this.lblKeysSettings.Size = new System.Drawing.Size(101, 15);
            this.lblKeysSettings.TabIndex = 6;
            this.lblKeysSettings.Text = "Raccourcis clavier";
            // 
            // lblKeysClear
            // 
            this.lblKeysClear.AutoSize = true;
            this.lblKeysClear.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblKeysClear.Location = new System.Drawing.Point(71, 240);
            this.lblKeysClear.Name = "lblKeysClear";
            this.lblKeysClear.Size = new System.Drawing.Size(101, 15);
            this.lblKeysClear.TabIndex = 5;
            this.lblKeysClear.Text = "Raccourcis clavier";
            // 
            // lblKeysDel
            // 
            this.lblKeysDel.AutoSize = true;
            this.lblKeysDel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblKeysDel.Location = new System.Drawing.Point(71, 209);
            this.lblKeysDel.Name = "lblKeysDel";
            this.lblKeysDel.Size = new System.Drawing.Size(101, 15);
            this.lblKeysDel.TabIndex = 4;
            this.lblKeysDel.Text = "Raccourcis clavier";
            // 
            // lblKeysEsc
            // 
            this.lblKeysEsc.AutoSize = true;
            this.lblKeysEsc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblKeysEsc.Location = new System.Drawing.Point(71, 178);
            this.lblKeysEsc.Name = "lblKeysEsc";
            this.lblKeysEsc.Size = new System.Drawing.Size(101, 15);
            this.lblKeysEsc.TabIndex = 3;
            this.lblKeysEsc.Text = "Raccourcis clavier";
            // 
            // lblKeysF5
            // 
            this.lblKeysF5.AutoSize = true;
            this.lblKeysF5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblKeysF5.Location = new System.Drawing.Point(71, 147);
            this.lblKeysF5.Name = "lblKeysF5";
            this.lblKeysF5.Size = new System.Drawing.Size(101, 15);
            this.lblKeysF5.TabIndex = 2;
            this.lblKeysF5.Text = "Raccourcis clavier";
            // 
            // lblKeysShift
            // 
            this.lblKeysShift.AutoSize = true;
            this.lblKeysShift.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblKeysShift.Location = new System.Drawing.Point(71, 116);
            this.lblKeysShift.Name = "lblKeysShift";
            this.lblKeysShift.Size = new System.Drawing.Size(101, 15);
            this.lblKeysShift.TabIndex = 1;
            this.lblKeysShift.Text = "Raccourcis clavier";
            // 
            // lblKeysO
            // 
            this.lblKeysO.AutoSize = true;
            this.lblKeysO.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblKeysO.Location = new System.Drawing.Point(71, 85);
            this.lblKeysO.Name = "lblKeysO";
            this.lblKeysO.Size = new System.Drawing.Size(101, 15);
            this.lblKeysO.TabIndex = 0;
            this.lblKeysO.Text = "Raccourcis clavier";
            // 
            // tabPageAdExcel
            // 
            this.tabPageAdExcel.Controls.Add(this.lblMaxRowPerImg);
            this.tabPageAdExcel.Controls.Add(this.lblcheckBoxFitSheet);
            this.tabPageAdExcel.Controls.Add(this.checkBoxApplyPaginationPerImg);
            this.tabPageAdExcel.Controls.Add(this.checkBoxFitSheet);
            this.tabPageAdExcel.Controls.Add(this.numMaxRowPerPDF);
            this.tabPageAdExcel.Controls.Add(this.checkBoxIndividual);
            this.tabPageAdExcel.Controls.Add(this.lblMaxRowPerPDF);
            this.tabPageAdExcel.Controls.Add(this.groupBox1);
            this.tabPageAdExcel.Controls.Add(this.numMaxRowPerImg);
            this.tabPageAdExcel.Controls.Add(this.checkBoxOrientation);
            this.tabPageAdExcel.Controls.Add(this.checkBoxFitAllColumns);
            this.tabPageAdExcel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageAdExcel.Image = global::DocConverter.Properties.Resources.imgExcel24;
            this.tabPageAdExcel.ImageSize = new System.Drawing.Size(24, 24);
            this.tabPageAdExcel.Location = new System.Drawing.Point(1, 33);
            this.tabPageAdExcel.Name = "tabPageAdExcel";
            this.tabPageAdExcel.ShowCloseButton = true;
            this.tabPageAdExcel.Size = new System.Drawing.Size(536, 422);
            this.tabPageAdExcel.TabForeColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageAdExcel.TabIndex = 2;
            this.tabPageAdExcel.Text = " Options Excel";
            this.tabPageAdExcel.ThemesEnabled = false;
            // 
            // lblMaxRowPerImg
            // 
            this.lblMaxRowPerImg.AutoSize = true;
            this.lblMaxRowPerImg.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxRowPerImg.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxRowPerImg.Location = new System.Drawing.Point(61, 280);
            this.lblMaxRowPerImg.Name = "lblMaxRowPerImg";
            this.lblMaxRowPerImg.Size = new System.Drawing.Size(205, 15);
            this.lblMaxRowPerImg.TabIndex = 9;
            this.lblMaxRowPerImg.Text = "Maximum number of rows per image";
            // 
            // checkBoxApplyPaginationPerImg
            // 
            this.checkBoxApplyPaginationPerImg.AutoSize = true;
            this.checkBoxApplyPaginationPerImg.Checked = true;
            this.checkBoxApplyPaginationPerImg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxApplyPaginationPerImg.Location = new System.Drawing.Point(43, 250);
            this.checkBoxApplyPaginationPerImg.Name = "checkBoxApplyPaginationPerImg";
            this.checkBoxApplyPaginationPerImg.Size = new System.Drawing.Size(117, 19);
            this.checkBoxApplyPaginationPerImg.TabIndex = 6;
            this.checkBoxApplyPaginationPerImg.Text = "Apply pagination";
            this.checkBoxApplyPaginationPerImg.UseVisualStyleBackColor = true;
            this.checkBoxApplyPaginationPerImg.CheckedChanged += new System.EventHandler(this.checkBoxApplyPagination_CheckedChanged);
            // 
            // checkBoxFitSheet
            // 
            this.checkBoxFitSheet.AutoSize = true;
            this.checkBoxFitSheet.Location = new System.Drawing.Point(43, 143);
            this.checkBoxFitSheet.Name = "checkBoxFitSheet";
            this.checkBoxFitSheet.Size = new System.Drawing.Size(139, 19);
            this.checkBoxFitSheet.TabIndex = 2;
            this.checkBoxFitSheet.Text = "Fit sheet on one page";
            this.checkBoxFitSheet.UseVisualStyleBackColor = true;
            this.checkBoxFitSheet.CheckedChanged += new System.EventHandler(this.checkBoxFitSheet_CheckedChanged);
            // 
            // numMaxRowPerPDF
            // 
            this.numMaxRowPerPDF.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.numMaxRowPerPDF.Location = new System.Drawing.Point(296, 304);
            this.numMaxRowPerPDF.Maximum = new decimal(new int[] { 80, 0, 0, 0 });
            this.numMaxRowPerPDF.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numMaxRowPerPDF.Name = "numMaxRowPerPDF";
            this.numMaxRowPerPDF.Size = new System.Drawing.Size(54, 23);
            this.numMaxRowPerPDF.TabIndex = 8;
            this.numMaxRowPerPDF.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // checkBoxIndividual
            // 
            this.checkBoxIndividual.AutoSize = true;
            this.checkBoxIndividual.Location = new System.Drawing.Point(43, 111);
            this.checkBoxIndividual.Name = "checkBoxIndividual";
            this.checkBoxIndividual.Size = new System.Drawing.Size(239, 19);
            this.checkBoxIndividual.TabIndex = 1;
            this.checkBoxIndividual.Text = "Individual document for each worksheet";
            this.checkBoxIndividual.UseVisualStyleBackColor = true;
            // 
            // lblMaxRowPerPDF
            // 
            this.lblMaxRowPerPDF.AutoSize = true;
            this.lblMaxRowPerPDF.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxRowPerPDF.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxRowPerPDF.Location = new System.Drawing.Point(63, 312);
            this.lblMaxRowPerPDF.Name = "lblMaxRowPerPDF";
            this.lblMaxRowPerPDF.Size = new System.Drawing.Size(193, 15);
            this.lblMaxRowPerPDF.TabIndex = 10;
            this.lblMaxRowPerPDF.Text = "Maximum number of rows per PDF";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxFirstWorksheet);
            this.groupBox1.Controls.Add(this.checkBoxWorkbook);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(27, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(482, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // checkBoxFirstWorksheet
            // 
            this.checkBoxFirstWorksheet.AutoSize = true;
            this.checkBoxFirstWorksheet.Location = new System.Drawing.Point(235, 21);
            this.checkBoxFirstWorksheet.Name = "checkBoxFirstWorksheet";
            this.checkBoxFirstWorksheet.Size = new System.Drawing.Size(131, 19);
            this.checkBoxFirstWorksheet.TabIndex = 1;
            this.checkBoxFirstWorksheet.Text = "Only first worksheet";
            this.checkBoxFirstWorksheet.UseVisualStyleBackColor = true;
            // 
            // checkBoxWorkbook
            // 
            this.checkBoxWorkbook.AutoSize = true;
            this.checkBoxWorkbook.Location = new System.Drawing.Point(16, 21);
            this.checkBoxWorkbook.Name = "checkBoxWorkbook";
            this.checkBoxWorkbook.Size = new System.Drawing.Size(119, 19);
            this.checkBoxWorkbook.TabIndex = 0;
            this.checkBoxWorkbook.Text = "Workbook to PDF";
            this.checkBoxWorkbook.UseVisualStyleBackColor = true;
            // 
            // numMaxRowPerImg
            // 
            this.numMaxRowPerImg.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMaxRowPerImg.Location = new System.Drawing.Point(296, 274);
            this.numMaxRowPerImg.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numMaxRowPerImg.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMaxRowPerImg.Name = "numMaxRowPerImg";
            this.numMaxRowPerImg.Size = new System.Drawing.Size(54, 23);
            this.numMaxRowPerImg.TabIndex = 7;
            this.numMaxRowPerImg.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // checkBoxOrientation
            // 
            this.checkBoxOrientation.AutoSize = true;
            this.checkBoxOrientation.Location = new System.Drawing.Point(43, 207);
            this.checkBoxOrientation.Name = "checkBoxOrientation";
            this.checkBoxOrientation.Size = new System.Drawing.Size(142, 19);
            this.checkBoxOrientation.TabIndex = 4;
            this.checkBoxOrientation.Text = "Orientation landscape";
            this.checkBoxOrientation.UseVisualStyleBackColor = true;
            // 
            // checkBoxFitAllColumns
            // 
            this.checkBoxFitAllColumns.AutoSize = true;
            this.checkBoxFitAllColumns.Location = new System.Drawing.Point(43, 175);
            this.checkBoxFitAllColumns.Name = "checkBoxFitAllColumns";
            this.checkBoxFitAllColumns.Size = new System.Drawing.Size(172, 19);
            this.checkBoxFitAllColumns.TabIndex = 3;
            this.checkBoxFitAllColumns.Text = "Fit all columns on one page";
            this.checkBoxFitAllColumns.UseVisualStyleBackColor = true;
            this.checkBoxFitAllColumns.CheckedChanged += new System.EventHandler(this.checkBoxFitAllColumns_CheckedChanged);
            // 
            // tabPageAdOptions
            // 
            this.tabPageAdOptions.BackColor = System.Drawing.Color.FromArgb(0, 64, 82);
            this.tabPageAdOptions.Controls.Add(this.txtDefaultSourceFolder);
            this.tabPageAdOptions.Controls.Add(this.btnDefaultSourceBrowseFolder);
            this.tabPageAdOptions.Controls.Add(this.lblDefaultSourceFolder);
            this.tabPageAdOptions.Controls.Add(this.lblPourcTrackbar);
            this.tabPageAdOptions.Controls.Add(this.checkBoxSource);
            this.tabPageAdOptions.Controls.Add(this.lblImgResolution);
            this.tabPageAdOptions.Controls.Add(this.txtDefaultDestinationFolder);
            this.tabPageAdOptions.Controls.Add(this.tbResolution);
            this.tabPageAdOptions.Controls.Add(this.lblMaxThreads);
            this.tabPageAdOptions.Controls.Add(this.cmbPaperSize);
            this.tabPageAdOptions.Controls.Add(this.btnDefaultBrowseFolder);
            this.tabPageAdOptions.Controls.Add(this.lblPaperSize);
            this.tabPageAdOptions.Controls.Add(this.lblImgDPI);
            this.tabPageAdOptions.Controls.Add(this.btnCheckUpdateNow);
            this.tabPageAdOptions.Controls.Add(this.numDefaultMaxThreads);
            this.tabPageAdOptions.Controls.Add(this.checkBoxUpdate);
            this.tabPageAdOptions.Controls.Add(this.checkBoxSubFolder);
            this.tabPageAdOptions.Controls.Add(this.cmbDefaultOutputFileType);
            this.tabPageAdOptions.Controls.Add(this.numDefaultTimeout);
            this.tabPageAdOptions.Controls.Add(this.lblLanguage);
            this.tabPageAdOptions.Controls.Add(this.cmbDefaultLanguage);
            this.tabPageAdOptions.Controls.Add(this.cmbDPI);
            this.tabPageAdOptions.Controls.Add(this.lblDefaultFormat);
            this.tabPageAdOptions.Controls.Add(this.lblTimeout);
            this.tabPageAdOptions.Controls.Add(this.lblDefaultFolder);
            this.tabPageAdOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageAdOptions.Image = global::DocConverter.Properties.Resources.ImgSettings48;
            this.tabPageAdOptions.ImageSize = new System.Drawing.Size(24, 24);
            this.tabPageAdOptions.Location = new System.Drawing.Point(1, 33);
            this.tabPageAdOptions.Name = "tabPageAdOptions";
            this.tabPageAdOptions.ShowCloseButton = true;
            this.tabPageAdOptions.Size = new System.Drawing.Size(536, 422);
            this.tabPageAdOptions.TabBackColor = System.Drawing.Color.White;
            this.tabPageAdOptions.TabForeColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageAdOptions.TabIndex = 1;
            this.tabPageAdOptions.Text = " Général";
            this.tabPageAdOptions.ThemesEnabled = false;
            // 
            // txtDefaultSourceFolder
            // 
            this.txtDefaultSourceFolder.AccessibleDescription = "";
            this.txtDefaultSourceFolder.Location = new System.Drawing.Point(210, 120);
            this.txtDefaultSourceFolder.Name = "txtDefaultSourceFolder";
            this.txtDefaultSourceFolder.Size = new System.Drawing.Size(166, 23);
            this.txtDefaultSourceFolder.TabIndex = 26;
            // 
            // btnDefaultSourceBrowseFolder
            // 
            this.btnDefaultSourceBrowseFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultSourceBrowseFolder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultSourceBrowseFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnDefaultSourceBrowseFolder.Image = global::DocConverter.Properties.Resources.ImgDots16;
            this.btnDefaultSourceBrowseFolder.Location = new System.Drawing.Point(382, 121);
            this.btnDefaultSourceBrowseFolder.Name = "btnDefaultSourceBrowseFolder";
            this.btnDefaultSourceBrowseFolder.Size = new System.Drawing.Size(24, 20);
            this.btnDefaultSourceBrowseFolder.TabIndex = 27;
            this.btnDefaultSourceBrowseFolder.UseVisualStyleBackColor = true;
            this.btnDefaultSourceBrowseFolder.Click += new System.EventHandler(this.btnDefaultSourceBrowseFolder_Click);
            // 
            // lblDefaultSourceFolder
            // 
            this.lblDefaultSourceFolder.AutoSize = true;
            this.lblDefaultSourceFolder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultSourceFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDefaultSourceFolder.Location = new System.Drawing.Point(27, 124);
            this.lblDefaultSourceFolder.Name = "lblDefaultSourceFolder";
            this.lblDefaultSourceFolder.Size = new System.Drawing.Size(140, 15);
            this.lblDefaultSourceFolder.TabIndex = 28;
            this.lblDefaultSourceFolder.Text = "Dossier source par defaut";
            // 
            // lblPourcTrackbar
            // 
            this.lblPourcTrackbar.AutoSize = true;
            this.lblPourcTrackbar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPourcTrackbar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblPourcTrackbar.Location = new System.Drawing.Point(406, 250);
            this.lblPourcTrackbar.Name = "lblPourcTrackbar";
            this.lblPourcTrackbar.Size = new System.Drawing.Size(29, 15);
            this.lblPourcTrackbar.TabIndex = 25;
            this.lblPourcTrackbar.Text = "%85";
            // 
            // checkBoxSource
            // 
            this.checkBoxSource.Checked = true;
            this.checkBoxSource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSource.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxSource.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxSource.Location = new System.Drawing.Point(27, 60);
            this.checkBoxSource.Name = "checkBoxSource";
            this.checkBoxSource.Size = new System.Drawing.Size(230, 17);
            this.checkBoxSource.TabIndex = 0;
            this.checkBoxSource.Text = "Enregistrer dans le dossier source";
            this.checkBoxSource.UseVisualStyleBackColor = true;
            this.checkBoxSource.CheckedChanged += new System.EventHandler(this.checkBoxSource_CheckedChanged);
            // 
            // lblImgResolution
            // 
            this.lblImgResolution.AutoSize = true;
            this.lblImgResolution.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImgResolution.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblImgResolution.Location = new System.Drawing.Point(27, 255);
            this.lblImgResolution.Name = "lblImgResolution";
            this.lblImgResolution.Size = new System.Drawing.Size(94, 15);
            this.lblImgResolution.TabIndex = 20;
            this.lblImgResolution.Text = "Résolution  JPEG";
            // 
            // txtDefaultDestinationFolder
            // 
            this.txtDefaultDestinationFolder.AccessibleDescription = "";
            this.txtDefaultDestinationFolder.Location = new System.Drawing.Point(210, 88);
            this.txtDefaultDestinationFolder.Name = "txtDefaultDestinationFolder";
            this.txtDefaultDestinationFolder.Size = new System.Drawing.Size(166, 23);
            this.txtDefaultDestinationFolder.TabIndex = 1;
            // 
            // tbResolution
            // 
            this.tbResolution.Location = new System.Drawing.Point(210, 240);
            this.tbResolution.Maximum = 100;
            this.tbResolution.Minimum = 50;
            this.tbResolution.Name = "tbResolution";
            this.tbResolution.Size = new System.Drawing.Size(196, 45);
            this.tbResolution.TabIndex = 9;
            this.tbResolution.TickFrequency = 10;
            this.tbResolution.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbResolution.Value = 85;
            this.tbResolution.Scroll += new System.EventHandler(this.tbResolution_Scroll);
            // 
            // lblMaxThreads
            // 
            this.lblMaxThreads.AutoSize = true;
            this.lblMaxThreads.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxThreads.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxThreads.Location = new System.Drawing.Point(27, 327);
            this.lblMaxThreads.Name = "lblMaxThreads";
            this.lblMaxThreads.Size = new System.Drawing.Size(93, 15);
            this.lblMaxThreads.TabIndex = 16;
            this.lblMaxThreads.Text = "Jobs simultanés:";
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.FormattingEnabled = true;
            this.cmbPaperSize.Location = new System.Drawing.Point(210, 183);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(166, 23);
            this.cmbPaperSize.TabIndex = 4;
            // 
            // btnDefaultBrowseFolder
            // 
            this.btnDefaultBrowseFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultBrowseFolder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultBrowseFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnDefaultBrowseFolder.Image = global::DocConverter.Properties.Resources.ImgDots16;
            this.btnDefaultBrowseFolder.Location = new System.Drawing.Point(382, 89);
            this.btnDefaultBrowseFolder.Name = "btnDefaultBrowseFolder";
            this.btnDefaultBrowseFolder.Size = new System.Drawing.Size(24, 20);
            this.btnDefaultBrowseFolder.TabIndex = 2;
            this.btnDefaultBrowseFolder.UseVisualStyleBackColor = true;
            this.btnDefaultBrowseFolder.Click += new System.EventHandler(this.btnDefaultBrowseFolder_Click);
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaperSize.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblPaperSize.Location = new System.Drawing.Point(27, 187);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(86, 15);
            this.lblPaperSize.TabIndex = 15;
            this.lblPaperSize.Text = "PDF Paper size:";
            // 
            // lblImgDPI
            // 
            this.lblImgDPI.AutoSize = true;
            this.lblImgDPI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImgDPI.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblImgDPI.Location = new System.Drawing.Point(27, 219);
            this.lblImgDPI.Name = "lblImgDPI";
            this.lblImgDPI.Size = new System.Drawing.Size(112, 15);
            this.lblImgDPI.TabIndex = 19;
            this.lblImgDPI.Text = "Résolution d'image:";
            // 
            // btnCheckUpdateNow
            // 
            this.btnCheckUpdateNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckUpdateNow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckUpdateNow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCheckUpdateNow.Image = global::DocConverter.Properties.Resources.ImgCheck24;
            this.btnCheckUpdateNow.Location = new System.Drawing.Point(276, 376);
            this.btnCheckUpdateNow.Name = "btnCheckUpdateNow";
            this.btnCheckUpdateNow.Size = new System.Drawing.Size(175, 32);
            this.btnCheckUpdateNow.TabIndex = 12;
            this.btnCheckUpdateNow.Text = "Vérifier maintenant\t";
            this.btnCheckUpdateNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCheckUpdateNow.UseVisualStyleBackColor = true;
            this.btnCheckUpdateNow.Click += new System.EventHandler(this.btnCheckUpdateNow_Click);
            // 
            // numDefaultMaxThreads
            // 
            this.numDefaultMaxThreads.Location = new System.Drawing.Point(210, 323);
            this.numDefaultMaxThreads.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numDefaultMaxThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDefaultMaxThreads.Name = "numDefaultMaxThreads";
            this.numDefaultMaxThreads.Size = new System.Drawing.Size(58, 23);
            this.numDefaultMaxThreads.TabIndex = 5;
            this.numDefaultMaxThreads.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBoxUpdate
            // 
            this.checkBoxUpdate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxUpdate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxUpdate.Location = new System.Drawing.Point(25, 381);
            this.checkBoxUpdate.Name = "checkBoxUpdate";
            this.checkBoxUpdate.Size = new System.Drawing.Size(252, 17);
            this.checkBoxUpdate.TabIndex = 11;
            this.checkBoxUpdate.Text = "Vérifier automatiquement les mises à jour\t";
            this.checkBoxUpdate.UseVisualStyleBackColor = true;
            // 
            // checkBoxSubFolder
            // 
            this.checkBoxSubFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxSubFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxSubFolder.Location = new System.Drawing.Point(27, 29);
            this.checkBoxSubFolder.Name = "checkBoxSubFolder";
            this.checkBoxSubFolder.Size = new System.Drawing.Size(230, 17);
            this.checkBoxSubFolder.TabIndex = 10;
            this.checkBoxSubFolder.Text = "Parcourir les sous-dossiers";
            this.checkBoxSubFolder.UseVisualStyleBackColor = true;
            // 
            // cmbDefaultOutputFileType
            // 
            this.cmbDefaultOutputFileType.FormattingEnabled = true;
            this.cmbDefaultOutputFileType.Location = new System.Drawing.Point(210, 152);
            this.cmbDefaultOutputFileType.Name = "cmbDefaultOutputFileType";
            this.cmbDefaultOutputFileType.Size = new System.Drawing.Size(166, 23);
            this.cmbDefaultOutputFileType.TabIndex = 3;
            // 
            // numDefaultTimeout
            // 
            this.numDefaultTimeout.Location = new System.Drawing.Point(409, 323);
            this.numDefaultTimeout.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numDefaultTimeout.Minimum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numDefaultTimeout.Name = "numDefaultTimeout";
            this.numDefaultTimeout.Size = new System.Drawing.Size(58, 23);
            this.numDefaultTimeout.TabIndex = 6;
            this.numDefaultTimeout.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguage.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLanguage.Location = new System.Drawing.Point(27, 292);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(120, 15);
            this.lblLanguage.TabIndex = 18;
            this.lblLanguage.Text = "Langue UI par défaut:";
            // 
            // cmbDefaultLanguage
            // 
            this.cmbDefaultLanguage.FormattingEnabled = true;
            this.cmbDefaultLanguage.Location = new System.Drawing.Point(210, 288);
            this.cmbDefaultLanguage.Name = "cmbDefaultLanguage";
            this.cmbDefaultLanguage.Size = new System.Drawing.Size(166, 23);
            this.cmbDefaultLanguage.TabIndex = 7;
            // 
            // cmbDPI
            // 
            this.cmbDPI.FormattingEnabled = true;
            this.cmbDPI.Location = new System.Drawing.Point(210, 215);
            this.cmbDPI.Name = "cmbDPI";
            this.cmbDPI.Size = new System.Drawing.Size(166, 23);
            this.cmbDPI.TabIndex = 8;
            // 
            // lblDefaultFormat
            // 
            this.lblDefaultFormat.AutoSize = true;
            this.lblDefaultFormat.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultFormat.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDefaultFormat.Location = new System.Drawing.Point(27, 156);
            this.lblDefaultFormat.Name = "lblDefaultFormat";
            this.lblDefaultFormat.Size = new System.Drawing.Size(105, 15);
            this.lblDefaultFormat.TabIndex = 14;
            this.lblDefaultFormat.Text = "Format par défaut:";
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeout.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTimeout.Location = new System.Drawing.Point(285, 327);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(114, 15);
            this.lblTimeout.TabIndex = 17;
            this.lblTimeout.Text = "Timeout (secondes):";
            // 
            // lblDefaultFolder
            // 
            this.lblDefaultFolder.AutoSize = true;
            this.lblDefaultFolder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDefaultFolder.Location = new System.Drawing.Point(27, 92);
            this.lblDefaultFolder.Name = "lblDefaultFolder";
            this.lblDefaultFolder.Size = new System.Drawing.Size(164, 15);
            this.lblDefaultFolder.TabIndex = 13;
            this.lblDefaultFolder.Text = "Dossier destination par defaut";
            // 
            // lblTheme
            // 
            this.lblTheme.AutoSize = true;
            this.lblTheme.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTheme.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTheme.Location = new System.Drawing.Point(37, 558);
            this.lblTheme.Name = "lblTheme";
            this.lblTheme.Size = new System.Drawing.Size(43, 15);
            this.lblTheme.TabIndex = 30;
            this.lblTheme.Text = "Theme";
            this.lblTheme.Visible = false;
            // 
            // cmbTheme
            // 
            this.cmbTheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTheme.FormattingEnabled = true;
            this.cmbTheme.Items.AddRange(new object[] {
            "Dark",
            "Light"});
            this.cmbTheme.Location = new System.Drawing.Point(100, 555);
            this.cmbTheme.Name = "cmbTheme";
            this.cmbTheme.Size = new System.Drawing.Size(121, 21);
            this.cmbTheme.TabIndex = 29;
            this.cmbTheme.Text = "Dark";
            this.cmbTheme.Visible = false;
            // 
            // tabCAOptions
            // 
            this.tabCAOptions.BackColor = System.Drawing.Color.FromArgb(0, 64, 82);
            this.tabCAOptions.BeforeTouchSize = new System.Drawing.Size(538, 456);
            this.tabCAOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCAOptions.BorderVisible = true;
            this.tabCAOptions.BorderWidth = 1;
            this.tabCAOptions.Controls.Add(this.tabPageAdOptions);
            this.tabCAOptions.Controls.Add(this.tabPageAdExcel);
            this.tabCAOptions.Controls.Add(this.tabPageAdvRaccourcis);
            this.tabCAOptions.FixedSingleBorderColor = System.Drawing.Color.FromArgb(64, 64, 0);
            this.tabCAOptions.FocusOnTabClick = false;
            this.tabCAOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCAOptions.InactiveCloseButtonForeColor = System.Drawing.Color.FromArgb(255, 180, 20);
            this.tabCAOptions.ItemSize = new System.Drawing.Size(82, 30);
            this.tabCAOptions.Location = new System.Drawing.Point(29, 62);
            this.tabCAOptions.Name = "tabCAOptions";
            this.tabCAOptions.ShowScroll = false;
            this.tabCAOptions.Size = new System.Drawing.Size(538, 456);
            this.tabCAOptions.TabIndex = 20;
            this.tabCAOptions.ThemeName = "TabRenderer3D";
            // 
            // FormOptions
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(0, 64, 82);
            this.ClientSize = new System.Drawing.Size(600, 642);
            this.Controls.Add(this.lblTheme);
            this.Controls.Add(this.tabCAOptions);
            this.Controls.Add(this.cmbTheme);
            this.Controls.Add(this.statusStripOptions);
            this.Controls.Add(this.panelTitreOptions);
            this.Controls.Add(this.btnSaveOptions);
            this.Controls.Add(this.btnCancelOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 580);
            this.Name = "FormOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DocConverter - Préférences";
            this.Load += new System.EventHandler(this.FormOptions_Load);
            this.panelTitreOptions.ResumeLayout(false);
            this.panelTitreOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStripOptions.ResumeLayout(false);
            this.statusStripOptions.PerformLayout();
            this.tabPageAdvRaccourcis.ResumeLayout(false);
            this.tabPageAdvRaccourcis.PerformLayout();
            this.tabPageAdExcel.ResumeLayout(false);
            this.tabPageAdExcel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRowPerPDF)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRowPerImg)).EndInit();
            this.tabPageAdOptions.ResumeLayout(false);
            this.tabPageAdOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultMaxThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDefaultTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCAOptions)).EndInit();
            this.tabCAOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSaveOptions;
        private System.Windows.Forms.Button btnCancelOptions;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelTitreOptions;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.StatusStrip statusStripOptions;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelVersion;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvRaccourcis;
        private System.Windows.Forms.Label lblCtrlComa;
        private System.Windows.Forms.Label lblCtrlShiftDel;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.Label lblEsc;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblCtrlShiftO;
        private System.Windows.Forms.Label lblCtrlO;
        private System.Windows.Forms.Label lblKeysSettings;
        private System.Windows.Forms.Label lblKeysClear;
        private System.Windows.Forms.Label lblKeysDel;
        private System.Windows.Forms.Label lblKeysEsc;
        private System.Windows.Forms.Label lblKeysF5;
        private System.Windows.Forms.Label lblKeysShift;
        private System.Windows.Forms.Label lblKeysO;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdExcel;
        private System.Windows.Forms.Label lblMaxRowPerImg;
        private System.Windows.Forms.Label lblcheckBoxFitSheet;
        private System.Windows.Forms.CheckBox checkBoxApplyPaginationPerImg;
        private System.Windows.Forms.CheckBox checkBoxFitSheet;
        private System.Windows.Forms.NumericUpDown numMaxRowPerPDF;
        private System.Windows.Forms.CheckBox checkBoxIndividual;
        private System.Windows.Forms.Label lblMaxRowPerPDF;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxFirstWorksheet;
        private System.Windows.Forms.CheckBox checkBoxWorkbook;
        private System.Windows.Forms.NumericUpDown numMaxRowPerImg;
        private System.Windows.Forms.CheckBox checkBoxOrientation;
        private System.Windows.Forms.CheckBox checkBoxFitAllColumns;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdOptions;
        private System.Windows.Forms.TextBox txtDefaultSourceFolder;
        private System.Windows.Forms.Button btnDefaultSourceBrowseFolder;
        private System.Windows.Forms.Label lblDefaultSourceFolder;
        private System.Windows.Forms.Label lblPourcTrackbar;
        private System.Windows.Forms.CheckBox checkBoxSource;
        private System.Windows.Forms.Label lblImgResolution;
        private System.Windows.Forms.TextBox txtDefaultDestinationFolder;
        private System.Windows.Forms.TrackBar tbResolution;
        private System.Windows.Forms.Label lblMaxThreads;
        private System.Windows.Forms.ComboBox cmbPaperSize;
        private System.Windows.Forms.Button btnDefaultBrowseFolder;
        private System.Windows.Forms.Label lblPaperSize;
        private System.Windows.Forms.Label lblImgDPI;
        private System.Windows.Forms.Button btnCheckUpdateNow;
        private System.Windows.Forms.NumericUpDown numDefaultMaxThreads;
        private System.Windows.Forms.CheckBox checkBoxUpdate;
        private System.Windows.Forms.CheckBox checkBoxSubFolder;
        private System.Windows.Forms.ComboBox cmbDefaultOutputFileType;
        private System.Windows.Forms.NumericUpDown numDefaultTimeout;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbDefaultLanguage;
        private System.Windows.Forms.ComboBox cmbDPI;
        private System.Windows.Forms.Label lblDefaultFormat;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Label lblDefaultFolder;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabCAOptions;
        private System.Windows.Forms.ComboBox cmbTheme;
        private System.Windows.Forms.Label lblTheme;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTempFolder;
    }
}
