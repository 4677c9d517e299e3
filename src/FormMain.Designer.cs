using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Tools;
namespace DocConverter
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            GroupSettings = new GroupBox();
            lblResDPI = new Label();
            txtOutputFolder = new TextBox();
            btnBrowseOutput = new Button();
            lblDestinationFolder = new Label();
            lblMaxJobs = new Label();
            cmbOutputFileType = new ComboBox();
            lblFormat = new Label();
            lblTimeout = new Label();
            btnAddFolder = new Button();
            btnLoadList = new Button();
            btnExport = new Button();
            btnDelete = new Button();
            btnAddFiles = new Button();
            dgvFiles = new DataGridView();
            colIcon = new DataGridViewImageColumn();
            colFileName = new DataGridViewTextBoxColumn();
            colSize = new DataGridViewTextBoxColumn();
            colFullPath = new DataGridViewTextBoxColumn();
            colStatus = new DataGridViewTextBoxColumn();
            colExt = new DataGridViewTextBoxColumn();
            rtbLog = new RichTextBox();
            btnConvert = new Button();
            folderBrowserDialog = new FolderBrowserDialog();
            backgroundWorker = new BackgroundWorker();
            btnClearGrid = new Button();
            statusStrip = new StatusStrip();
            statusLabel = new ToolStripStatusLabel();
            progressLabel = new ToolStripStatusLabel();
            toolStripProgressBar = new ToolStripProgressBar();
            lblStatsSuccess = new ToolStripStatusLabel();
            lblStatsErrors = new ToolStripStatusLabel();
            lblStatsTime = new ToolStripStatusLabel();
            lblStatsSpeed = new ToolStripStatusLabel();
            btnSettings = new Button();
            btnGenerateReport = new Button();
            languageContextMenuStrip = new ContextMenuStrip(components);
            englishToolStripMenuItem = new ToolStripMenuItem();
            frenchToolStripMenuItem = new ToolStripMenuItem();
            frenchCHToolStripMenuItem = new ToolStripMenuItem();
            germanToolStripMenuItem = new ToolStripMenuItem();
            germanCHToolStripMenuItem = new ToolStripMenuItem();
            spanishToolStripMenuItem = new ToolStripMenuItem();
            btnLanguage = new Button();
            btnPauseResume = new Button();
            btnCancelQueue = new Button();
            panelMainMenu = new Panel();
            btnHistory = new Button();
            panelTitre = new Panel();
            lblModeTitre = new Label();
            btnInfos = new Button();
            btnMinimize = new Button();
            btnMaximized = new Button();
            btnClose = new Button();
            pictureBoxLogo = new PictureBox();
            lblTitre = new Label();
            panelGrid = new Panel();
            panelMiddle = new Panel();
            tabControlMain = new TabControlAdv();
            tabPageToPdf = new TabPageAdv();
            panelMiddleLeftGrid = new Panel();
            panelGridTop = new Panel();
            tabPageToDoc = new TabPageAdv();
            panelPdfMiddleLeftGrid = new Panel();
            dgvPdfFiles = new DataGridView();
            colPdfIcon = new DataGridViewImageColumn();
            colPdfFileName = new DataGridViewTextBoxColumn();
            colPdfSize = new DataGridViewTextBoxColumn();
            colPdfFullPath = new DataGridViewTextBoxColumn();
            colPdfStatus = new DataGridViewTextBoxColumn();
            colPdfExt = new DataGridViewTextBoxColumn();
            panelPdfGridTop = new Panel();
            btnPdfCancelQueue = new Button();
            btnPdfPauseResume = new Button();
            btnPdfLoadList = new Button();
            btnPdfClearGrid = new Button();
            btnPdfDelete = new Button();
            btnPdfExport = new Button();
            panelMiddleRight = new Panel();
            previewDoc = new PictureBox();
            previewTXT = new RichTextBox();
            panelFilesCounter = new Panel();
            checkBoxPreview = new CheckBox();
            lblFilesCounter = new Label();
            toolTip = new ToolTip(components);
            xlsIOConfig1 = new Syncfusion.XlsIO.XlsIOConfig();
            panelLeft = new Panel();
            panelSidebarSeparator = new Panel();
            btnModePdfExtract = new Button();
            btnModeConvert = new Button();
            panelSidebarSeparatorBottom = new Panel();
            panelLogo = new Panel();
            panelMain = new Panel();
            panelBody = new Panel();
            panelHeader = new Panel();
            GroupSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvFiles)).BeginInit();
            statusStrip.SuspendLayout();
            languageContextMenuStrip.SuspendLayout();
            panelMainMenu.SuspendLayout();
            panelTitre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxLogo)).BeginInit();
            panelGrid.SuspendLayout();
            panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPageToPdf.SuspendLayout();
            this.panelMiddleLeftGrid.SuspendLayout();
            this.panelGridTop.SuspendLayout();
            this.tabPageToDoc.SuspendLayout();
            this.panelPdfMiddleLeftGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdfFiles)).BeginInit();
            this.panelPdfGridTop.SuspendLayout();
            panelMiddleRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(previewDoc)).BeginInit();
            panelFilesCounter.SuspendLayout();
            panelLeft.SuspendLayout();
            panelLogo.SuspendLayout();
            panelMain.SuspendLayout();
            panelBody.SuspendLayout();
            panelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // GroupSettings
            // 
            GroupSettings.BackColor = Color.FromArgb(0, 64, 82);
            GroupSettings.Controls.Add(lblResDPI);
            GroupSettings.Controls.Add(txtOutputFolder);
            GroupSettings.Controls.Add(btnBrowseOutput);
            GroupSettings.Controls.Add(lblDestinationFolder);
            GroupSettings.Controls.Add(lblMaxJobs);
            GroupSettings.Controls.Add(cmbOutputFileType);
            GroupSettings.Controls.Add(lblFormat);
            GroupSettings.Controls.Add(lblTimeout);
            GroupSettings.Dock = DockStyle.Bottom;
            GroupSettings.FlatStyle = FlatStyle.Flat;
            GroupSettings.Location = new Point(0, 515);
            GroupSettings.Margin = new Padding(0, 0, 3, 0);
            GroupSettings.Name = "GroupSettings";
            GroupSettings.Padding = new Padding(0);
            GroupSettings.Size = new Size(1186, 66);
            GroupSettings.TabIndex = 0;
            GroupSettings.TabStop = false;
            // 
            // lblResDPI
            // 
            lblResDPI.BackColor = Color.Transparent;
            lblResDPI.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblResDPI.ForeColor = Color.WhiteSmoke;
            lblResDPI.Location = new Point(721, 47);
            lblResDPI.Name = "lblResDPI";
            lblResDPI.Size = new Size(175, 13);
            lblResDPI.TabIndex = 21;
            lblResDPI.Text = "JPEG/JPG Resolution + Dpi";
            lblResDPI.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtOutputFolder
            // 
            txtOutputFolder.BackColor = Color.FromArgb(0, 84, 108);
            txtOutputFolder.BorderStyle = BorderStyle.FixedSingle;
            txtOutputFolder.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOutputFolder.ForeColor = Color.White;
            txtOutputFolder.Location = new Point(148, 13);
            txtOutputFolder.Name = "txtOutputFolder";
            txtOutputFolder.Size = new Size(526, 22);
            txtOutputFolder.TabIndex = 0;
            toolTip.SetToolTip(txtOutputFolder, "Dossier de destination pour les fichiers convertis. Exemple: C:\\Converted\\");
            // 
            // btnBrowseOutput
            // 
            btnBrowseOutput.FlatStyle = FlatStyle.Flat;
            btnBrowseOutput.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBrowseOutput.ForeColor = Color.White;
            btnBrowseOutput.Image = Properties.Resources.ImgDots16;
            btnBrowseOutput.Location = new Point(675, 13);
            btnBrowseOutput.Name = "btnBrowseOutput";
            btnBrowseOutput.Size = new Size(31, 20);
            btnBrowseOutput.TabIndex = 1;
            toolTip.SetToolTip(btnBrowseOutput, "Sélectionner le dossier où enregistrer les fichiers convertis\nLaisser vide pour utiliser le dossier des fichiers originaux");
            btnBrowseOutput.UseVisualStyleBackColor = true;
            btnBrowseOutput.Click += btnBrowseOutput_Click;
            // 
            // lblDestinationFolder
            // 
            lblDestinationFolder.BackColor = Color.Transparent;
            lblDestinationFolder.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDestinationFolder.ForeColor = Color.WhiteSmoke;
            lblDestinationFolder.Location = new Point(9, 17);
            lblDestinationFolder.Name = "lblDestinationFolder";
            lblDestinationFolder.Size = new Size(135, 13);
            lblDestinationFolder.TabIndex = 7;
            lblDestinationFolder.Text = "Dossier destination";
            lblDestinationFolder.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMaxJobs
            // 
            lblMaxJobs.BackColor = Color.Transparent;
            lblMaxJobs.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMaxJobs.ForeColor = Color.WhiteSmoke;
            lblMaxJobs.Location = new Point(721, 29);
            lblMaxJobs.Name = "lblMaxJobs";
            lblMaxJobs.Size = new Size(137, 13);
            lblMaxJobs.TabIndex = 9;
            lblMaxJobs.Text = "Jobs simultanés";
            lblMaxJobs.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbOutputFileType
            // 
            cmbOutputFileType.BackColor = Color.FromArgb(0, 84, 108);
            cmbOutputFileType.FlatStyle = FlatStyle.Flat;
            cmbOutputFileType.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbOutputFileType.ForeColor = Color.White;
            cmbOutputFileType.FormattingEnabled = true;
            cmbOutputFileType.Location = new Point(148, 39);
            cmbOutputFileType.Name = "cmbOutputFileType";
            cmbOutputFileType.Size = new Size(132, 21);
            cmbOutputFileType.TabIndex = 2;
            toolTip.SetToolTip(cmbOutputFileType, "Sélectionner le format de sortie pour la conversion\nPDF: Format universel\nJPG/PNG: Images de chaque page\nHTML: Page web\nTXT: Texte brut");
            cmbOutputFileType.SelectedValueChanged += cmbOutputFileType_SelectedValueChanged;
            // 
            // lblFormat
            // 
            lblFormat.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFormat.ForeColor = Color.WhiteSmoke;
            lblFormat.Location = new Point(9, 43);
            lblFormat.Name = "lblFormat";
            lblFormat.Size = new Size(135, 13);
            lblFormat.TabIndex = 20;
            lblFormat.Text = "Output file type";
            lblFormat.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTimeout
            // 
            lblTimeout.BackColor = Color.Transparent;
            lblTimeout.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTimeout.ForeColor = Color.WhiteSmoke;
            lblTimeout.Location = new Point(721, 11);
            lblTimeout.Name = "lblTimeout";
            lblTimeout.Size = new Size(137, 13);
            lblTimeout.TabIndex = 8;
            lblTimeout.Text = "Timeout (sec)";
            lblTimeout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnAddFolder
            // 
            btnAddFolder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAddFolder.BackColor = Color.FromArgb(0, 84, 106);
            btnAddFolder.Dock = DockStyle.Left;
            btnAddFolder.FlatAppearance.BorderSize = 0;
            btnAddFolder.FlatStyle = FlatStyle.Flat;
            btnAddFolder.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAddFolder.Image = Properties.Resources.ImgAddFolder48;
            btnAddFolder.ImageAlign = ContentAlignment.TopCenter;
            btnAddFolder.Location = new Point(6, 6);
            btnAddFolder.Margin = new Padding(0);
            btnAddFolder.MaximumSize = new Size(140, 80);
            btnAddFolder.MinimumSize = new Size(140, 80);
            btnAddFolder.Name = "btnAddFolder";
            btnAddFolder.Padding = new Padding(3);
            btnAddFolder.Size = new Size(140, 80);
            btnAddFolder.TabIndex = 0;
            btnAddFolder.Text = "Ajouter Dossier";
            btnAddFolder.TextAlign = ContentAlignment.BottomCenter;
            btnAddFolder.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip.SetToolTip(btnAddFolder, "Ajouter tous les fichiers Word d'un dossier et ses sous-dossiers\nRecherche récursive dans tous les sous-dossiers");
            btnAddFolder.UseVisualStyleBackColor = false;
            btnAddFolder.Click += btnAddFolder_Click;
            // 
            // btnLoadList
            // 
            btnLoadList.AutoSize = true;
            btnLoadList.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnLoadList.Dock = DockStyle.Right;
            btnLoadList.FlatAppearance.BorderSize = 0;
            btnLoadList.FlatStyle = FlatStyle.Flat;
            btnLoadList.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnLoadList.ForeColor = Color.WhiteSmoke;
            btnLoadList.Image = Properties.Resources.rectangle_list_16;
            btnLoadList.ImageAlign = ContentAlignment.MiddleLeft;
            btnLoadList.Location = new Point(714, 3);
            btnLoadList.Name = "btnLoadList";
            btnLoadList.Padding = new Padding(3);
            btnLoadList.Size = new Size(91, 28);
            btnLoadList.TabIndex = 0;
            btnLoadList.Text = "  Importer";
            btnLoadList.TextAlign = ContentAlignment.MiddleLeft;
            btnLoadList.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(btnLoadList, "Charger une liste de fichiers depuis un fichier texte ou CSV\nFormat: un chemin de fichier par ligne");
            btnLoadList.UseVisualStyleBackColor = true;
            btnLoadList.Click += btnLoadList_Click;
            // 
            // btnExport
            // 
            btnExport.AutoSize = true;
            btnExport.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnExport.Dock = DockStyle.Right;
            btnExport.FlatAppearance.BorderSize = 0;
            btnExport.FlatStyle = FlatStyle.Flat;
            btnExport.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExport.ForeColor = Color.WhiteSmoke;
            btnExport.Image = Properties.Resources.ImgFileExport16;
            btnExport.ImageAlign = ContentAlignment.MiddleLeft;
            btnExport.Location = new Point(805, 3);
            btnExport.Name = "btnExport";
            btnExport.Padding = new Padding(3);
            btnExport.Size = new Size(83, 28);
            btnExport.TabIndex = 3;
            btnExport.Text = "Exporter";
            btnExport.TextAlign = ContentAlignment.MiddleLeft;
            btnExport.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(btnExport, "Exporter la liste actuelle vers un fichier\nFormats: CSV (Excel) ou TXT");
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += btnExport_Click;
            // 
            // btnDelete
            // 
            btnDelete.AutoSize = true;
            btnDelete.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnDelete.Dock = DockStyle.Right;
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDelete.ForeColor = Color.WhiteSmoke;
            btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            btnDelete.Location = new Point(614, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.Padding = new Padding(3);
            btnDelete.Size = new Size(100, 28);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "  Supprimer";
            btnDelete.TextAlign = ContentAlignment.MiddleLeft;
            btnDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(btnDelete, "Supprimer les fichiers sélectionnés de la liste\nCtrl+Click pour sélection multiple | Shift+Click pour plage");
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnAddFiles
            // 
            btnAddFiles.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAddFiles.BackColor = Color.FromArgb(0, 84, 106);
            btnAddFiles.Dock = DockStyle.Left;
            btnAddFiles.FlatAppearance.BorderSize = 0;
            btnAddFiles.FlatStyle = FlatStyle.Flat;
            btnAddFiles.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAddFiles.Image = Properties.Resources.ImgAddFiles48;
            btnAddFiles.ImageAlign = ContentAlignment.TopCenter;
            btnAddFiles.Location = new Point(146, 6);
            btnAddFiles.Margin = new Padding(3, 0, 0, 0);
            btnAddFiles.MaximumSize = new Size(140, 80);
            btnAddFiles.MinimumSize = new Size(140, 80);
            btnAddFiles.Name = "btnAddFiles";
            btnAddFiles.Padding = new Padding(3);
            btnAddFiles.Size = new Size(140, 80);
            btnAddFiles.TabIndex = 1;
            btnAddFiles.Text = "Ajouter fichiers";
            btnAddFiles.TextAlign = ContentAlignment.BottomCenter;
            btnAddFiles.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip.SetToolTip(btnAddFiles, "Ajouter un ou plusieurs fichiers Word à la liste de conversion\nFormats supportés: .doc, .docx, .docm, .dot, .dotx, .dotm, .xls, .xlsx, .rtf, .txt, .pdf");
            btnAddFiles.UseVisualStyleBackColor = false;
            btnAddFiles.Click += btnAddFiles_Click;
            // 
            // dgvFiles
            // 
            dgvFiles.AllowDrop = true;
            dgvFiles.AllowUserToAddRows = false;
            dgvFiles.BackgroundColor = Color.FromArgb(0, 100, 130);
            dgvFiles.BorderStyle = BorderStyle.None;
            dgvFiles.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 64, 82);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvFiles.ColumnHeadersHeight = 24;
            dgvFiles.Columns.AddRange(new DataGridViewColumn[] { colIcon, colFileName, colSize, colFullPath, colStatus, colExt });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvFiles.DefaultCellStyle = dataGridViewCellStyle2;
            dgvFiles.Dock = DockStyle.Fill;
            dgvFiles.EnableHeadersVisualStyles = false;
            dgvFiles.GridColor = Color.FromArgb(224, 224, 224);
            dgvFiles.Location = new Point(0, 34);
            dgvFiles.Name = "dgvFiles";
            dgvFiles.ReadOnly = true;
            dgvFiles.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgvFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvFiles.RowHeadersWidth = 24;
            dgvFiles.RowTemplate.DefaultCellStyle.Font = new Font("Segoe UI", 9F);
            dgvFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFiles.Size = new Size(891, 453);
            dgvFiles.TabIndex = 0;
            toolTip.SetToolTip(dgvFiles, "Liste des fichiers en attente de conversion\r\nColonnes: Statut, Fichier, Taille, Résultat");
            dgvFiles.CellClick += dgvFiles_CellClick;
            dgvFiles.CellDoubleClick += dgvFiles_CellDoubleClick;
            dgvFiles.CellFormatting += dgvFiles_CellFormatting;
            dgvFiles.Paint += dgvFiles_Paint;
            dgvFiles.MouseClick += dgvFiles_MouseClick;
            dgvFiles.MouseLeave += dgvFiles_MouseLeave;
            dgvFiles.MouseMove += dgvFiles_MouseMove;
            // 
            // colIcon
            // 
            colIcon.HeaderText = "---";
            colIcon.MinimumWidth = 24;
            colIcon.Name = "colIcon";
            colIcon.ReadOnly = true;
            colIcon.Resizable = DataGridViewTriState.False;
            colIcon.SortMode = DataGridViewColumnSortMode.Automatic;
            colIcon.Width = 30;
            // 
            // colFileName
            // 
            colFileName.HeaderText = "Fichiers";
            colFileName.MinimumWidth = 100;
            colFileName.Name = "colFileName";
            colFileName.ReadOnly = true;
            colFileName.Width = 190;
            // 
            // colSize
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            colSize.DefaultCellStyle = dataGridViewCellStyle4;
            colSize.HeaderText = "Taille";
            colSize.MinimumWidth = 80;
            colSize.Name = "colSize";
            colSize.ReadOnly = true;
            colSize.Width = 80;
            // 
            // colFullPath
            // 
            colFullPath.HeaderText = "Chemin";
            colFullPath.MinimumWidth = 100;
            colFullPath.Name = ColFullPathName;
            colFullPath.ReadOnly = true;
            colFullPath.Width = 360;
            // 
            // colStatus
            // 
            colStatus.HeaderText = "Status";
            colStatus.MinimumWidth = 80;
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.Width = 110;
            // 
            // colExt
            // 
            colExt.HeaderText = "Ext.";
            colExt.MinimumWidth = 50;
            colExt.Name = "colExt";
            colExt.ReadOnly = true;
            colExt.Width = 50;
            // 
            // rtbLog
            // 
            rtbLog.BackColor = Color.FromArgb(0, 84, 106);
            rtbLog.BorderStyle = BorderStyle.None;
            rtbLog.Dock = DockStyle.Bottom;
            rtbLog.ForeColor = Color.WhiteSmoke;
            rtbLog.Location = new Point(0, 581);
            rtbLog.Margin = new Padding(0);
            rtbLog.Name = "rtbLog";
            rtbLog.ReadOnly = true;
            rtbLog.Size = new Size(1186, 126);
            rtbLog.TabIndex = 3;
            rtbLog.TabStop = false;
            rtbLog.Text = "";
            // 
            // btnConvert
            // 
            btnConvert.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnConvert.BackColor = Color.FromArgb(0, 120, 150);
            btnConvert.Dock = DockStyle.Left;
            btnConvert.FlatAppearance.BorderSize = 0;
            btnConvert.FlatStyle = FlatStyle.Flat;
            btnConvert.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnConvert.Image = Properties.Resources.ImgConvert48;
            btnConvert.ImageAlign = ContentAlignment.TopCenter;
            btnConvert.Location = new Point(286, 6);
            btnConvert.Margin = new Padding(0);
            btnConvert.MaximumSize = new Size(140, 80);
            btnConvert.MinimumSize = new Size(140, 80);
            btnConvert.Name = "btnConvert";
            btnConvert.Padding = new Padding(3);
            btnConvert.Size = new Size(140, 80);
            btnConvert.TabIndex = 2;
            btnConvert.Text = "  Convert";
            btnConvert.TextAlign = ContentAlignment.BottomCenter;
            btnConvert.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip.SetToolTip(btnConvert, "Démarrer la conversion de tous les fichiers de la liste\nConversion parallèle avec plusieurs threads");
            btnConvert.UseVisualStyleBackColor = false;
            btnConvert.Click += btnConvert_Click;
            // 
            // btnClearGrid
            // 
            btnClearGrid.AutoSize = true;
            btnClearGrid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnClearGrid.Dock = DockStyle.Right;
            btnClearGrid.FlatAppearance.BorderSize = 0;
            btnClearGrid.FlatStyle = FlatStyle.Flat;
            btnClearGrid.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClearGrid.ForeColor = Color.WhiteSmoke;
            btnClearGrid.Image = Properties.Resources.trash_empty_c_16;
            btnClearGrid.ImageAlign = ContentAlignment.MiddleLeft;
            btnClearGrid.Location = new Point(542, 3);
            btnClearGrid.Name = "btnClearGrid";
            btnClearGrid.Padding = new Padding(3);
            btnClearGrid.Size = new Size(72, 28);
            btnClearGrid.TabIndex = 1;
            btnClearGrid.Text = "  Clear";
            btnClearGrid.TextAlign = ContentAlignment.MiddleLeft;
            btnClearGrid.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnClearGrid.UseVisualStyleBackColor = true;
            btnClearGrid.Click += btnClearGrid_Click;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel, progressLabel, toolStripProgressBar, lblStatsSuccess, lblStatsErrors, lblStatsTime, lblStatsSpeed });
            statusStrip.Location = new Point(2, 838);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(1436, 24);
            statusStrip.TabIndex = 8;
            statusStrip.Text = "statusStrip";
            statusStrip.ItemClicked += statusStrip_ItemClicked;
            // 
            // statusLabel
            // 
            statusLabel.BackColor = Color.Transparent;
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(1299, 19);
            statusLabel.Spring = true;
            statusLabel.Text = "Prêt";
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressLabel
            // 
            progressLabel.BackColor = Color.Transparent;
            progressLabel.Name = "progressLabel";
            progressLabel.Size = new Size(0, 19);
            progressLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolStripProgressBar
            // 
            toolStripProgressBar.Name = "toolStripProgressBar";
            toolStripProgressBar.Size = new Size(120, 18);
            toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            // 
            // lblStatsSuccess
            // 
            lblStatsSuccess.BackColor = Color.Transparent;
            lblStatsSuccess.Name = "lblStatsSuccess";
            lblStatsSuccess.Size = new Size(0, 19);
            lblStatsSuccess.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStatsErrors
            // 
            lblStatsErrors.BackColor = Color.Transparent;
            lblStatsErrors.Name = "lblStatsErrors";
            lblStatsErrors.Size = new Size(0, 19);
            lblStatsErrors.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStatsTime
            // 
            lblStatsTime.BackColor = Color.Transparent;
            lblStatsTime.Name = "lblStatsTime";
            lblStatsTime.Size = new Size(0, 19);
            lblStatsTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStatsSpeed
            // 
            lblStatsSpeed.BackColor = Color.Transparent;
            lblStatsSpeed.Name = "lblStatsSpeed";
            lblStatsSpeed.Size = new Size(0, 19);
            lblStatsSpeed.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSettings
            // 
            btnSettings.AutoSize = true;
            btnSettings.BackColor = Color.FromArgb(0, 44, 57);
            btnSettings.Dock = DockStyle.Bottom;
            btnSettings.FlatAppearance.BorderSize = 0;
            btnSettings.FlatStyle = FlatStyle.Flat;
            btnSettings.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSettings.ForeColor = Color.WhiteSmoke;
            btnSettings.Image = Properties.Resources.ImgSettings48;
            btnSettings.ImageAlign = ContentAlignment.MiddleLeft;
            btnSettings.Location = new Point(0, 728);
            btnSettings.Margin = new Padding(8, 0, 0, 0);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(250, 60);
            btnSettings.TabIndex = 2;
            btnSettings.Text = "Settings";
            btnSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(btnSettings, "Configurer les paramètres de l'application\nQualité, format par défaut, langue, etc.");
            btnSettings.UseVisualStyleBackColor = false;
            btnSettings.Click += btnSettings_Click;
            // 
            // btnGenerateReport
            // 
            btnGenerateReport.BackColor = Color.FromArgb(0, 44, 57);
            btnGenerateReport.Dock = DockStyle.Bottom;
            btnGenerateReport.FlatAppearance.BorderSize = 0;
            btnGenerateReport.FlatStyle = FlatStyle.Flat;
            btnGenerateReport.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGenerateReport.ForeColor = Color.WhiteSmoke;
            btnGenerateReport.Image = Properties.Resources.Report48;
            btnGenerateReport.ImageAlign = ContentAlignment.MiddleLeft;
            btnGenerateReport.Location = new Point(0, 608);
            btnGenerateReport.Margin = new Padding(0);
            btnGenerateReport.Name = "btnGenerateReport";
            btnGenerateReport.Size = new Size(250, 60);
            btnGenerateReport.TabIndex = 0;
            btnGenerateReport.Text = "Rapport";
            btnGenerateReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGenerateReport.UseVisualStyleBackColor = false;
            btnGenerateReport.Click += btnGenerateReport_Click;
            // 
            // languageContextMenuStrip
            // 
            languageContextMenuStrip.Items.AddRange(new ToolStripItem[] {
	englishToolStripMenuItem,
	frenchToolStripMenuItem,
	frenchCHToolStripMenuItem,
	germanToolStripMenuItem,
	germanCHToolStripMenuItem,
	spanishToolStripMenuItem});
            languageContextMenuStrip.Name = "languageContextMenuStrip";
            languageContextMenuStrip.Size = new Size(195, 136);
            // 
            // englishToolStripMenuItem
            // 
            englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            englishToolStripMenuItem.Size = new Size(194, 22);
            englishToolStripMenuItem.Text = "English  ";
            englishToolStripMenuItem.Click += EnglishToolStripMenuItem_Click;
            // 
            // frenchToolStripMenuItem
            // 
            frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            frenchToolStripMenuItem.Size = new Size(194, 22);
            frenchToolStripMenuItem.Text = "Français - France";
            frenchToolStripMenuItem.Click += FrenchToolStripMenuItem_Click;
            // 
            // frenchCHToolStripMenuItem
            // 
            frenchCHToolStripMenuItem.Name = "frenchCHToolStripMenuItem";
            frenchCHToolStripMenuItem.Size = new Size(194, 22);
            frenchCHToolStripMenuItem.Text = "Français - Suisse";
            frenchCHToolStripMenuItem.Click += FrenchCHToolStripMenuItem_Click;
            // 
            // germanToolStripMenuItem
            // 
            germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            germanToolStripMenuItem.Size = new Size(194, 22);
            germanToolStripMenuItem.Text = "Deutsch - Deutschland";
            germanToolStripMenuItem.Click += GermanToolStripMenuItem_Click;
            // 
            // germanCHToolStripMenuItem
            // 
            germanCHToolStripMenuItem.Name = "germanCHToolStripMenuItem";
            germanCHToolStripMenuItem.Size = new Size(194, 22);
            germanCHToolStripMenuItem.Text = "Deutsch - Schweiz";
            germanCHToolStripMenuItem.Click += GermanCHToolStripMenuItem_Click;
            // 
            // spanishToolStripMenuItem
            // 
            spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            spanishToolStripMenuItem.Size = new Size(194, 22);
            spanishToolStripMenuItem.Text = "Español - España";
            spanishToolStripMenuItem.Click += SpanishToolStripMenuItem_Click;
            // 
            // btnLanguage
            // 
            btnLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnLanguage.BackColor = Color.FromArgb(0, 44, 57);
            btnLanguage.FlatAppearance.BorderSize = 0;
            btnLanguage.FlatStyle = FlatStyle.Flat;
            btnLanguage.Font = new Font("Segoe UI", 9F);
            btnLanguage.Image = Properties.Resources.ImgGlobe22;
            btnLanguage.Location = new Point(1007, 1);
            btnLanguage.MinimumSize = new Size(24, 24);
            btnLanguage.Name = "btnLanguage";
            btnLanguage.Padding = new Padding(2, 0, 2, 0);
            btnLanguage.Size = new Size(32, 32);
            btnLanguage.TabIndex = 11;
            btnLanguage.TabStop = false;
            btnLanguage.UseVisualStyleBackColor = true;
            // 
            // btnPauseResume
            // 
            btnPauseResume.AutoSize = true;
            btnPauseResume.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnPauseResume.Dock = DockStyle.Left;
            btnPauseResume.Enabled = false;
            btnPauseResume.FlatAppearance.BorderSize = 0;
            btnPauseResume.FlatStyle = FlatStyle.Flat;
            btnPauseResume.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnPauseResume.ForeColor = Color.WhiteSmoke;
            btnPauseResume.Image = Properties.Resources.pause_16;
            btnPauseResume.ImageAlign = ContentAlignment.MiddleLeft;
            btnPauseResume.Location = new Point(3, 3);
            btnPauseResume.Name = "btnPauseResume";
            btnPauseResume.Size = new Size(111, 28);
            btnPauseResume.TabIndex = 12;
            btnPauseResume.TabStop = false;
            btnPauseResume.Text = "Pause/Resume";
            btnPauseResume.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(btnPauseResume, "Mettre en pause ou reprendre la conversion en cours\nUtile pour libérer des ressources temporairement");
            btnPauseResume.UseVisualStyleBackColor = true;
            btnPauseResume.Visible = false;
            btnPauseResume.Click += btnPauseResume_Click;
            // 
            // btnCancelQueue
            // 
            btnCancelQueue.AutoSize = true;
            btnCancelQueue.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnCancelQueue.Dock = DockStyle.Left;
            btnCancelQueue.Enabled = false;
            btnCancelQueue.FlatAppearance.BorderSize = 0;
            btnCancelQueue.FlatStyle = FlatStyle.Flat;
            btnCancelQueue.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancelQueue.ForeColor = Color.WhiteSmoke;
            btnCancelQueue.Image = Properties.Resources.octagon_xmark_16;
            btnCancelQueue.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancelQueue.Location = new Point(114, 3);
            btnCancelQueue.Name = "btnCancelQueue";
            btnCancelQueue.Size = new Size(72, 28);
            btnCancelQueue.TabIndex = 13;
            btnCancelQueue.TabStop = false;
            btnCancelQueue.Text = " Cancel";
            btnCancelQueue.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancelQueue.UseVisualStyleBackColor = true;
            btnCancelQueue.Visible = false;
            btnCancelQueue.Click += btnCancelQueue_Click;
            // 
            // panelMainMenu
            // 
            panelMainMenu.BackColor = Color.FromArgb(0, 44, 57);
            panelMainMenu.Controls.Add(btnConvert);
            panelMainMenu.Controls.Add(btnAddFiles);
            panelMainMenu.Controls.Add(btnAddFolder);
            panelMainMenu.Dock = DockStyle.Fill;
            panelMainMenu.Location = new Point(0, 36);
            panelMainMenu.Margin = new Padding(0);
            panelMainMenu.Name = "panelMainMenu";
            panelMainMenu.Padding = new Padding(6, 6, 6, 0);
            panelMainMenu.Size = new Size(1186, 93);
            panelMainMenu.TabIndex = 14;
            // 
            // btnHistory
            // 
            btnHistory.BackColor = Color.FromArgb(0, 44, 57);
            btnHistory.Dock = DockStyle.Bottom;
            btnHistory.FlatAppearance.BorderSize = 0;
            btnHistory.FlatStyle = FlatStyle.Flat;
            btnHistory.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnHistory.ForeColor = Color.WhiteSmoke;
            btnHistory.Image = Properties.Resources.Imghistory48;
            btnHistory.ImageAlign = ContentAlignment.MiddleLeft;
            btnHistory.Location = new Point(0, 668);
            btnHistory.Margin = new Padding(2, 0, 0, 0);
            btnHistory.Name = "btnHistory";
            btnHistory.Size = new Size(250, 60);
            btnHistory.TabIndex = 1;
            btnHistory.Text = "History";
            btnHistory.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(btnHistory, "Configurer les paramètres de l'application\nQualité, format par défaut, langue, etc.");
            btnHistory.UseVisualStyleBackColor = false;
            btnHistory.Click += btnHistory_Click;
            // 
            // panelTitre
            // 
            panelTitre.BackColor = Color.FromArgb(0, 44, 57);
            panelTitre.Controls.Add(lblModeTitre);
            panelTitre.Controls.Add(btnInfos);
            panelTitre.Controls.Add(btnMinimize);
            panelTitre.Controls.Add(btnMaximized);
            panelTitre.Controls.Add(btnClose);
            panelTitre.Controls.Add(btnLanguage);
            panelTitre.Dock = DockStyle.Top;
            panelTitre.Location = new Point(0, 0);
            panelTitre.Margin = new Padding(0);
            panelTitre.Name = "panelTitre";
            panelTitre.Padding = new Padding(2, 0, 4, 0);
            panelTitre.Size = new Size(1186, 36);
            panelTitre.TabIndex = 13;
            panelTitre.MouseDown += panelTitre_MouseDown;
            // 
            // lblModeTitre
            // 
            lblModeTitre.AutoSize = true;
            lblModeTitre.BackColor = Color.Transparent;
            lblModeTitre.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblModeTitre.ForeColor = Color.Khaki;
            lblModeTitre.Location = new Point(9, 9);
            lblModeTitre.Name = "lblModeTitre";
            lblModeTitre.Size = new Size(73, 17);
            lblModeTitre.TabIndex = 19;
            lblModeTitre.Text = "Doc to PDF";
            lblModeTitre.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnInfos
            // 
            btnInfos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnInfos.BackColor = Color.FromArgb(0, 44, 57);
            btnInfos.Cursor = Cursors.Default;
            btnInfos.FlatAppearance.BorderSize = 0;
            btnInfos.FlatStyle = FlatStyle.Flat;
            btnInfos.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnInfos.Image = Properties.Resources.imgInfo22;
            btnInfos.Location = new Point(1040, 1);
            btnInfos.Name = "btnInfos";
            btnInfos.Padding = new Padding(2, 0, 2, 0);
            btnInfos.Size = new Size(32, 32);
            btnInfos.TabIndex = 17;
            btnInfos.TabStop = false;
            toolTip.SetToolTip(btnInfos, "Configurer les paramètres de l'application\nQualité, format par défaut, langue, etc.");
            btnInfos.UseVisualStyleBackColor = true;
            btnInfos.Click += btnInfos_Click;
            // 
            // btnMinimize
            // 
            btnMinimize.Dock = DockStyle.Right;
            btnMinimize.FlatAppearance.BorderSize = 0;
            btnMinimize.FlatAppearance.MouseOverBackColor = Color.FromArgb(105, 17, 0);
            btnMinimize.FlatStyle = FlatStyle.Flat;
            btnMinimize.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnMinimize.ForeColor = Color.WhiteSmoke;
            btnMinimize.Location = new Point(1086, 0);
            btnMinimize.Name = "btnMinimize";
            btnMinimize.Size = new Size(32, 36);
            btnMinimize.TabIndex = 13;
            btnMinimize.TabStop = false;
            btnMinimize.Text = "―";
            btnMinimize.UseVisualStyleBackColor = true;
            btnMinimize.Click += btnMinimize_Click;
            // 
            // btnMaximized
            // 
            btnMaximized.Dock = DockStyle.Right;
            btnMaximized.FlatAppearance.BorderSize = 0;
            btnMaximized.FlatAppearance.MouseOverBackColor = Color.FromArgb(105, 17, 0);
            btnMaximized.FlatStyle = FlatStyle.Flat;
            btnMaximized.Font = new Font("Webdings", 14f, FontStyle.Regular, GraphicsUnit.Point, 2);
            btnMaximized.ForeColor = Color.WhiteSmoke;
            btnMaximized.Location = new Point(1118, 0);
            btnMaximized.Name = "btnMaximized";
            btnMaximized.Size = new Size(32, 36);
            btnMaximized.TabIndex = 18;
            btnMaximized.TabStop = false;
            btnMaximized.Text = "2";
            btnMaximized.UseVisualStyleBackColor = true;
            btnMaximized.Click += btnMaximized_Click;
            // 
            // btnClose
            // 
            btnClose.Dock = DockStyle.Right;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(105, 17, 0);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.WhiteSmoke;
            btnClose.Location = new Point(1150, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(32, 36);
            btnClose.TabIndex = 0;
            btnClose.TabStop = false;
            btnClose.Text = "✕";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.Image = Properties.Resources.IconOutline32;
            pictureBoxLogo.Location = new Point(11, 3);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(28, 28);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxLogo.TabIndex = 16;
            pictureBoxLogo.TabStop = false;
            // 
            // lblTitre
            // 
            lblTitre.AutoSize = true;
            lblTitre.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitre.ForeColor = Color.WhiteSmoke;
            lblTitre.Location = new Point(44, 7);
            lblTitre.Name = "lblTitre";
            lblTitre.Padding = new Padding(4, 4, 0, 0);
            lblTitre.Size = new Size(92, 21);
            lblTitre.TabIndex = 1;
            lblTitre.Text = "DocConverter";
            lblTitre.TextAlign = ContentAlignment.MiddleLeft;
            lblTitre.MouseDown += panelTitre_MouseDown;
            // 
            // panelGrid
            // 
            panelGrid.AllowDrop = true;
            panelGrid.Controls.Add(panelMiddle);
            panelGrid.Dock = DockStyle.Fill;
            panelGrid.Location = new Point(0, 0);
            panelGrid.Margin = new Padding(0);
            panelGrid.Name = "panelGrid";
            panelGrid.Size = new Size(1186, 493);
            panelGrid.TabIndex = 20;
            // 
            // panelMiddle
            // 
            panelMiddle.Controls.Add(tabControlMain);
            panelMiddle.Controls.Add(panelMiddleRight);
            panelMiddle.Dock = DockStyle.Fill;
            panelMiddle.Location = new Point(0, 0);
            panelMiddle.Name = "panelMiddle";
            panelMiddle.Size = new Size(1186, 493);
            panelMiddle.TabIndex = 3;
            // 
            // tabControlMain
            // 
            this.tabControlMain.BackColor = Color.FromArgb(0, 64, 82);
            this.tabControlMain.BeforeTouchSize = new Size(897, 493);
            this.tabControlMain.BorderStyle = BorderStyle.None;
            this.tabControlMain.BorderWidth = 0;
            this.tabControlMain.CloseButtonBackColor = Color.FromArgb(0, 64, 82);
            this.tabControlMain.Controls.Add(tabPageToPdf);
            this.tabControlMain.Controls.Add(tabPageToDoc);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.FixedSingleBorderColor = Color.FromArgb(0, 64, 82);
            this.tabControlMain.FocusOnTabClick = false;
            this.tabControlMain.InactiveCloseButtonForeColor = Color.FromArgb(0, 64, 82);
            this.tabControlMain.InactiveTabColor = Color.FromArgb(0, 64, 82);
            this.tabControlMain.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControlMain.Location = new Point(0, 0);
            this.tabControlMain.Margin = new Padding(0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Padding = new Point(0, 0);
            this.tabControlMain.Size = new Size(897, 493);
            this.tabControlMain.SizeMode = Syncfusion.Windows.Forms.Tools.TabSizeMode.Fixed;
            this.tabControlMain.TabIndex = 6;
            this.tabControlMain.TabPanelBackColor = Color.FromArgb(0, 64, 82);
            this.tabControlMain.TabStyle = typeof(TabRenderer2D);
            this.tabControlMain.ThemeName = "TabRenderer2D";
            // 
            // tabPageToPdf
            // 
            this.tabPageToPdf.BackColor = Color.Transparent;
            this.tabPageToPdf.Controls.Add(panelMiddleLeftGrid);
            this.tabPageToPdf.Image = null;
            this.tabPageToPdf.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageToPdf.Location = new Point(0, 0);
            this.tabPageToPdf.Name = "tabPageToPdf";
            this.tabPageToPdf.Padding = new Padding(3);
            this.tabPageToPdf.ShowCloseButton = true;
            this.tabPageToPdf.Size = new Size(897, 493);
            this.tabPageToPdf.TabIndex = 1;
            this.tabPageToPdf.Text = "To PDF";
            this.tabPageToPdf.ThemesEnabled = false;
            // 
            // panelMiddleLeftGrid
            // 
            panelMiddleLeftGrid.Controls.Add(dgvFiles);
            panelMiddleLeftGrid.Controls.Add(panelGridTop);
            panelMiddleLeftGrid.Dock = DockStyle.Fill;
            panelMiddleLeftGrid.Location = new Point(3, 3);
            panelMiddleLeftGrid.Name = "panelMiddleLeftGrid";
            panelMiddleLeftGrid.Size = new Size(891, 487);
            panelMiddleLeftGrid.TabIndex = 5;
            // 
            // panelGridTop
            // 
            panelGridTop.BackColor = Color.FromArgb(0, 64, 82);
            panelGridTop.Controls.Add(btnCancelQueue);
            panelGridTop.Controls.Add(btnPauseResume);
            panelGridTop.Controls.Add(btnClearGrid);
            panelGridTop.Controls.Add(btnDelete);
            panelGridTop.Controls.Add(btnLoadList);
            panelGridTop.Controls.Add(btnExport);
            panelGridTop.Dock = DockStyle.Top;
            panelGridTop.Location = new Point(0, 0);
            panelGridTop.Margin = new Padding(0);
            panelGridTop.Name = "panelGridTop";
            panelGridTop.Padding = new Padding(3);
            panelGridTop.Size = new Size(891, 34);
            panelGridTop.TabIndex = 21;
            // 
            // tabPageToDoc
            // 
            this.tabPageToDoc.Controls.Add(panelPdfMiddleLeftGrid);
            this.tabPageToDoc.Image = null;
            this.tabPageToDoc.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageToDoc.Location = new Point(0, 0);
            this.tabPageToDoc.Name = "tabPageToDoc";
            this.tabPageToDoc.Padding = new Padding(3);
            this.tabPageToDoc.ShowCloseButton = true;
            this.tabPageToDoc.Size = new Size(897, 493);
            this.tabPageToDoc.TabIndex = 1;
            this.tabPageToDoc.Text = "To Doc";
            this.tabPageToDoc.ThemesEnabled = false;
            // 
            // panelPdfMiddleLeftGrid
            // 
            panelPdfMiddleLeftGrid.Controls.Add(dgvPdfFiles);
            panelPdfMiddleLeftGrid.Controls.Add(panelPdfGridTop);
            panelPdfMiddleLeftGrid.Dock = DockStyle.Fill;
            panelPdfMiddleLeftGrid.Location = new Point(3, 3);
            panelPdfMiddleLeftGrid.Name = "panelPdfMiddleLeftGrid";
            panelPdfMiddleLeftGrid.Size = new Size(891, 487);
            panelPdfMiddleLeftGrid.TabIndex = 6;
            // 
            // dgvPdfFiles
            // 
            this.dgvPdfFiles.AllowDrop = true;
            this.dgvPdfFiles.AllowUserToAddRows = false;
            this.dgvPdfFiles.BackgroundColor = Color.FromArgb(0, 100, 130);
            this.dgvPdfFiles.BorderStyle = BorderStyle.None;
            this.dgvPdfFiles.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(0, 64, 82);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgvPdfFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvPdfFiles.ColumnHeadersHeight = 24;
            this.dgvPdfFiles.Columns.AddRange(new DataGridViewColumn[] { colPdfIcon, colPdfFileName, colPdfSize, colPdfFullPath, colPdfStatus, colPdfExt });
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dgvPdfFiles.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvPdfFiles.Dock = DockStyle.Fill;
            this.dgvPdfFiles.EnableHeadersVisualStyles = false;
            this.dgvPdfFiles.GridColor = Color.FromArgb(224, 224, 224);
            this.dgvPdfFiles.Location = new Point(0, 34);
            this.dgvPdfFiles.Name = "dgvPdfFiles";
            this.dgvPdfFiles.ReadOnly = true;
            this.dgvPdfFiles.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.dgvPdfFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvPdfFiles.RowHeadersWidth = 24;
            this.dgvPdfFiles.RowTemplate.DefaultCellStyle.Font = new Font("Segoe UI", 9F);
            this.dgvPdfFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPdfFiles.Size = new Size(891, 453);
            this.dgvPdfFiles.TabIndex = 0;
            this.toolTip.SetToolTip(this.dgvPdfFiles, "Liste des fichiers en attente de conversion\r\nColonnes: Statut, Fichier, Taille, Résultat");
            // 
            // colPdfIcon
            // 
            this.colPdfIcon.HeaderText = "---";
            this.colPdfIcon.MinimumWidth = 24;
            this.colPdfIcon.Name = "colPdfIcon";
            this.colPdfIcon.ReadOnly = true;
            this.colPdfIcon.Resizable = DataGridViewTriState.False;
            this.colPdfIcon.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colPdfIcon.Width = 30;
            // 
            // colPdfFileName
            // 
            this.colPdfFileName.HeaderText = "Fichiers";
            this.colPdfFileName.MinimumWidth = 100;
            this.colPdfFileName.Name = "colPdfFileName";
            this.colPdfFileName.ReadOnly = true;
            this.colPdfFileName.Width = 190;
            // 
            // colPdfSize
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colPdfSize.DefaultCellStyle = dataGridViewCellStyle10;
            this.colPdfSize.HeaderText = "Taille";
            this.colPdfSize.MinimumWidth = 80;
            this.colPdfSize.Name = "colPdfSize";
            this.colPdfSize.ReadOnly = true;
            this.colPdfSize.Width = 80;
            // 
            // colPdfFullPath
            // 
            this.colPdfFullPath.HeaderText = "Chemin";
            this.colPdfFullPath.MinimumWidth = 100;
            this.colPdfFullPath.Name = PdfColFullPathName;
            this.colPdfFullPath.ReadOnly = true;
            this.colPdfFullPath.Width = 360;
            // 
            // colPdfStatus
            // 
            this.colPdfStatus.HeaderText = "Status";
            this.colPdfStatus.MinimumWidth = 80;
            this.colPdfStatus.Name = "colPdfStatus";
            this.colPdfStatus.ReadOnly = true;
            this.colPdfStatus.Width = 110;
            // 
            // colPdfExt
            // 
            this.colPdfExt.HeaderText = "Ext.";
            this.colPdfExt.MinimumWidth = 50;
            this.colPdfExt.Name = "colPdfExt";
            this.colPdfExt.ReadOnly = true;
            this.colPdfExt.Width = 50;
            // 
            // panelPdfGridTop
            // 
            this.panelPdfGridTop.BackColor = Color.FromArgb(0, 64, 82);
            this.panelPdfGridTop.Controls.Add(btnPdfCancelQueue);
            this.panelPdfGridTop.Controls.Add(btnPdfPauseResume);
            this.panelPdfGridTop.Controls.Add(btnPdfLoadList);
            this.panelPdfGridTop.Controls.Add(btnPdfClearGrid);
            this.panelPdfGridTop.Controls.Add(btnPdfDelete);
            this.panelPdfGridTop.Controls.Add(btnPdfExport);
            this.panelPdfGridTop.Dock = DockStyle.Top;
            this.panelPdfGridTop.Location = new Point(0, 0);
            this.panelPdfGridTop.Margin = new Padding(0);
            this.panelPdfGridTop.Name = "panelPdfGridTop";
            this.panelPdfGridTop.Padding = new Padding(3);
            this.panelPdfGridTop.Size = new Size(891, 34);
            this.panelPdfGridTop.TabIndex = 21;
            // 
            // btnPdfCancelQueue
            // 
            this.btnPdfCancelQueue.AutoSize = true;
            this.btnPdfCancelQueue.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPdfCancelQueue.Dock = DockStyle.Left;
            this.btnPdfCancelQueue.Enabled = false;
            this.btnPdfCancelQueue.FlatAppearance.BorderSize = 0;
            this.btnPdfCancelQueue.FlatStyle = FlatStyle.Flat;
            this.btnPdfCancelQueue.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPdfCancelQueue.ForeColor = Color.WhiteSmoke;
            this.btnPdfCancelQueue.Image = Properties.Resources.octagon_xmark_16;
            this.btnPdfCancelQueue.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPdfCancelQueue.Location = new Point(114, 3);
            this.btnPdfCancelQueue.Name = "btnPdfCancelQueue";
            this.btnPdfCancelQueue.Size = new Size(78, 28);
            this.btnPdfCancelQueue.TabIndex = 13;
            this.btnPdfCancelQueue.TabStop = false;
            this.btnPdfCancelQueue.Text = " Annuler";
            this.btnPdfCancelQueue.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPdfCancelQueue.UseVisualStyleBackColor = true;
            // 
            // btnPdfPauseResume
            // 
            this.btnPdfPauseResume.AutoSize = true;
            this.btnPdfPauseResume.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPdfPauseResume.Dock = DockStyle.Left;
            this.btnPdfPauseResume.Enabled = false;
            this.btnPdfPauseResume.FlatAppearance.BorderSize = 0;
            this.btnPdfPauseResume.FlatStyle = FlatStyle.Flat;
            this.btnPdfPauseResume.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPdfPauseResume.ForeColor = Color.WhiteSmoke;
            this.btnPdfPauseResume.Image = Properties.Resources.pause_16;
            this.btnPdfPauseResume.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPdfPauseResume.Location = new Point(3, 3);
            this.btnPdfPauseResume.Name = "btnPdfPauseResume";
            this.btnPdfPauseResume.Size = new Size(111, 28);
            this.btnPdfPauseResume.TabIndex = 12;
            this.btnPdfPauseResume.TabStop = false;
            this.btnPdfPauseResume.Text = "Pause/Resume";
            this.btnPdfPauseResume.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.btnPdfPauseResume, "Mettre en pause ou reprendre la conversion en cours\nUtile pour libérer des ressources temporairement");
            this.btnPdfPauseResume.UseVisualStyleBackColor = true;
            // 
            // btnPdfLoadList
            // 
            this.btnPdfLoadList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPdfLoadList.AutoSize = true;
            this.btnPdfLoadList.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPdfLoadList.FlatAppearance.BorderSize = 0;
            this.btnPdfLoadList.FlatStyle = FlatStyle.Flat;
            this.btnPdfLoadList.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPdfLoadList.ForeColor = Color.WhiteSmoke;
            this.btnPdfLoadList.Image = Properties.Resources.rectangle_list_16;
            this.btnPdfLoadList.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPdfLoadList.Location = new Point(793, 2);
            this.btnPdfLoadList.Name = "btnPdfLoadList";
            this.btnPdfLoadList.Padding = new Padding(3);
            this.btnPdfLoadList.Size = new Size(91, 31);
            this.btnPdfLoadList.TabIndex = 0;
            this.btnPdfLoadList.Text = "  Importer";
            this.btnPdfLoadList.TextAlign = ContentAlignment.MiddleLeft;
            this.btnPdfLoadList.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.btnPdfLoadList, "Charger une liste de fichiers depuis un fichier texte ou CSV\nFormat: un chemin de fichier par ligne");
            this.btnPdfLoadList.UseVisualStyleBackColor = true;
            // 
            // btnPdfClearGrid
            // 
            this.btnPdfClearGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPdfClearGrid.AutoSize = true;
            this.btnPdfClearGrid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPdfClearGrid.FlatAppearance.BorderSize = 0;
            this.btnPdfClearGrid.FlatStyle = FlatStyle.Flat;
            this.btnPdfClearGrid.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPdfClearGrid.ForeColor = Color.WhiteSmoke;
            this.btnPdfClearGrid.Image = Properties.Resources.trash_empty_c_16;
            this.btnPdfClearGrid.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPdfClearGrid.Location = new Point(517, 3);
            this.btnPdfClearGrid.Name = "btnPdfClearGrid";
            this.btnPdfClearGrid.Padding = new Padding(3);
            this.btnPdfClearGrid.Size = new Size(72, 31);
            this.btnPdfClearGrid.TabIndex = 1;
            this.btnPdfClearGrid.Text = "  Clear";
            this.btnPdfClearGrid.TextAlign = ContentAlignment.MiddleLeft;
            this.btnPdfClearGrid.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPdfClearGrid.UseVisualStyleBackColor = true;
            // 
            // btnPdfDelete
            // 
            this.btnPdfDelete.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPdfDelete.AutoSize = true;
            this.btnPdfDelete.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPdfDelete.FlatAppearance.BorderSize = 0;
            this.btnPdfDelete.FlatStyle = FlatStyle.Flat;
            this.btnPdfDelete.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPdfDelete.ForeColor = Color.WhiteSmoke;
            this.btnPdfDelete.Image = (Image)resources.GetObject("btnPdfDelete.Image");
            this.btnPdfDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPdfDelete.Location = new Point(596, 2);
            this.btnPdfDelete.Name = "btnPdfDelete";
            this.btnPdfDelete.Padding = new Padding(3);
            this.btnPdfDelete.Size = new Size(100, 31);
            this.btnPdfDelete.TabIndex = 2;
            this.btnPdfDelete.Text = "  Supprimer";
            this.btnPdfDelete.TextAlign = ContentAlignment.MiddleLeft;
            this.btnPdfDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.btnPdfDelete, "Supprimer les fichiers sélectionnés de la liste\nCtrl+Click pour sélection multiple | Shift+Click pour plage");
            this.btnPdfDelete.UseVisualStyleBackColor = true;
            // 
            // btnPdfExport
            // 
            this.btnPdfExport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPdfExport.AutoSize = true;
            this.btnPdfExport.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPdfExport.FlatAppearance.BorderSize = 0;
            this.btnPdfExport.FlatStyle = FlatStyle.Flat;
            this.btnPdfExport.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPdfExport.ForeColor = Color.WhiteSmoke;
            this.btnPdfExport.Image = Properties.Resources.ImgFileExport16;
            this.btnPdfExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPdfExport.Location = new Point(703, 2);
            this.btnPdfExport.Name = "btnPdfExport";
            this.btnPdfExport.Padding = new Padding(3);
            this.btnPdfExport.Size = new Size(83, 31);
            this.btnPdfExport.TabIndex = 3;
            this.btnPdfExport.Text = "Exporter";
            this.btnPdfExport.TextAlign = ContentAlignment.MiddleLeft;
            this.btnPdfExport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.btnPdfExport, "Exporter la liste actuelle vers un fichier\nFormats: CSV (Excel) ou TXT");
            this.btnPdfExport.UseVisualStyleBackColor = true;
            // 
            // panelMiddleRight
            // 
            panelMiddleRight.Controls.Add(previewDoc);
            panelMiddleRight.Controls.Add(previewTXT);
            panelMiddleRight.Dock = DockStyle.Right;
            panelMiddleRight.Location = new Point(897, 0);
            panelMiddleRight.Name = "panelMiddleRight";
            panelMiddleRight.Padding = new Padding(0, 37, 0, 3);
            panelMiddleRight.Size = new Size(289, 493);
            panelMiddleRight.TabIndex = 4;
            // 
            // previewDoc
            // 
            previewDoc.BackColor = Color.FromArgb(0, 100, 130);
            previewDoc.Cursor = Cursors.Hand;
            previewDoc.Dock = DockStyle.Fill;
            previewDoc.Image = Properties.Resources.IconMain32;
            previewDoc.ImageLocation = "";
            previewDoc.InitialImage = Properties.Resources.IconMain32;
            previewDoc.Location = new Point(0, 37);
            previewDoc.Name = "previewDoc";
            previewDoc.Padding = new Padding(9);
            previewDoc.Size = new Size(289, 453);
            previewDoc.SizeMode = PictureBoxSizeMode.CenterImage;
            previewDoc.TabIndex = 2;
            previewDoc.TabStop = false;
            previewDoc.Tag = "";
            toolTip.SetToolTip(previewDoc, "Double-clic pour ouvrir le document");
            previewDoc.DoubleClick += previewDoc_DoubleClick;
            // 
            // previewTXT
            // 
            previewTXT.BackColor = Color.FromArgb(225, 245, 255);
            previewTXT.BorderStyle = BorderStyle.None;
            previewTXT.Cursor = Cursors.Hand;
            previewTXT.Dock = DockStyle.Fill;
            previewTXT.ForeColor = Color.DimGray;
            previewTXT.Location = new Point(0, 37);
            previewTXT.Name = "previewTXT";
            previewTXT.ReadOnly = true;
            previewTXT.Size = new Size(289, 453);
            previewTXT.TabIndex = 3;
            previewTXT.Text = "";
            toolTip.SetToolTip(previewTXT, "Double-clic pour ouvrir le document");
            previewTXT.Visible = false;
            previewTXT.DoubleClick += rtbPreview_DoubleClick;
            // 
            // panelFilesCounter
            // 
            panelFilesCounter.Controls.Add(checkBoxPreview);
            panelFilesCounter.Controls.Add(lblFilesCounter);
            panelFilesCounter.Dock = DockStyle.Bottom;
            panelFilesCounter.Location = new Point(0, 493);
            panelFilesCounter.Name = "panelFilesCounter";
            panelFilesCounter.Padding = new Padding(0, 0, 6, 0);
            panelFilesCounter.Size = new Size(1186, 22);
            panelFilesCounter.TabIndex = 2;
            // 
            // checkBoxPreview
            // 
            checkBoxPreview.AutoSize = true;
            checkBoxPreview.Dock = DockStyle.Right;
            checkBoxPreview.ForeColor = Color.WhiteSmoke;
            checkBoxPreview.Location = new Point(1116, 0);
            checkBoxPreview.Name = "checkBoxPreview";
            checkBoxPreview.Size = new Size(64, 22);
            checkBoxPreview.TabIndex = 0;
            checkBoxPreview.TabStop = false;
            checkBoxPreview.Text = "Preview";
            checkBoxPreview.UseVisualStyleBackColor = true;
            checkBoxPreview.CheckedChanged += checkBoxPreview_CheckedChanged;
            // 
            // lblFilesCounter
            // 
            lblFilesCounter.BackColor = Color.Transparent;
            lblFilesCounter.Dock = DockStyle.Left;
            lblFilesCounter.ForeColor = Color.WhiteSmoke;
            lblFilesCounter.Location = new Point(0, 0);
            lblFilesCounter.Name = "lblFilesCounter";
            lblFilesCounter.Size = new Size(206, 22);
            lblFilesCounter.TabIndex = 0;
            lblFilesCounter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolTip
            // 
            toolTip.ForeColor = Color.Red;
            toolTip.ShowAlways = true;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            // 
            // panelLeft
            // 
            panelLeft.BackColor = Color.FromArgb(0, 44, 57);
            panelLeft.Controls.Add(panelSidebarSeparator);
            panelLeft.Controls.Add(btnModePdfExtract);
            panelLeft.Controls.Add(btnModeConvert);
            panelLeft.Controls.Add(btnGenerateReport);
            panelLeft.Controls.Add(btnHistory);
            panelLeft.Controls.Add(btnSettings);
            panelLeft.Controls.Add(panelSidebarSeparatorBottom);
            panelLeft.Controls.Add(panelLogo);
            panelLeft.Dock = DockStyle.Left;
            panelLeft.Location = new Point(2, 2);
            panelLeft.Margin = new Padding(0);
            panelLeft.Name = "panelLeft";
            panelLeft.Size = new Size(250, 836);
            panelLeft.TabIndex = 22;
            // 
            // panelSidebarSeparator
            // 
            panelSidebarSeparator.BackColor = Color.FromArgb(0, 64, 82);
            panelSidebarSeparator.Dock = DockStyle.Bottom;
            panelSidebarSeparator.Location = new Point(0, 606);
            panelSidebarSeparator.Margin = new Padding(0);
            panelSidebarSeparator.Name = "panelSidebarSeparator";
            panelSidebarSeparator.Padding = new Padding(0, 0, 0, 24);
            panelSidebarSeparator.Size = new Size(250, 2);
            panelSidebarSeparator.TabIndex = 5;
            // 
            // btnModePdfExtract
            // 
            btnModePdfExtract.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnModePdfExtract.BackColor = Color.FromArgb(0, 44, 57);
            btnModePdfExtract.FlatAppearance.BorderSize = 0;
            btnModePdfExtract.FlatStyle = FlatStyle.Flat;
            btnModePdfExtract.Font = new Font("Segoe UI", 12F);
            btnModePdfExtract.ForeColor = Color.WhiteSmoke;
            btnModePdfExtract.Image = Properties.Resources.ArrowRight48x32_2;
            btnModePdfExtract.ImageAlign = ContentAlignment.MiddleLeft;
            btnModePdfExtract.Location = new Point(1, 129);
            btnModePdfExtract.Name = "btnModePdfExtract";
            btnModePdfExtract.Size = new Size(250, 45);
            btnModePdfExtract.TabIndex = 4;
            btnModePdfExtract.Text = "PDF to Doc";
            btnModePdfExtract.TextAlign = ContentAlignment.MiddleLeft;
            btnModePdfExtract.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnModePdfExtract.UseVisualStyleBackColor = false;
            btnModePdfExtract.Click += btnModePdfExtract_Click;
            // 
            // btnModeConvert
            // 
            btnModeConvert.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnModeConvert.BackColor = Color.FromArgb(0, 44, 57);
            btnModeConvert.FlatAppearance.BorderSize = 0;
            btnModeConvert.FlatStyle = FlatStyle.Flat;
            btnModeConvert.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnModeConvert.ForeColor = Color.WhiteSmoke;
            btnModeConvert.Image = Properties.Resources.ArrowRight48x32_2;
            btnModeConvert.ImageAlign = ContentAlignment.MiddleLeft;
            btnModeConvert.Location = new Point(1, 84);
            btnModeConvert.Name = "btnModeConvert";
            btnModeConvert.Size = new Size(250, 45);
            btnModeConvert.TabIndex = 3;
            btnModeConvert.Text = "Doc to PDF";
            btnModeConvert.TextAlign = ContentAlignment.MiddleLeft;
            btnModeConvert.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnModeConvert.UseVisualStyleBackColor = false;
            btnModeConvert.Click += btnModeConvert_Click;
            // 
            // panelSidebarSeparatorBottom
            // 
            panelSidebarSeparatorBottom.BackColor = Color.FromArgb(0, 44, 57);
            panelSidebarSeparatorBottom.Dock = DockStyle.Bottom;
            panelSidebarSeparatorBottom.Location = new Point(0, 788);
            panelSidebarSeparatorBottom.Margin = new Padding(0);
            panelSidebarSeparatorBottom.Name = "panelSidebarSeparatorBottom";
            panelSidebarSeparatorBottom.Padding = new Padding(0, 0, 0, 9);
            panelSidebarSeparatorBottom.Size = new Size(250, 48);
            panelSidebarSeparatorBottom.TabIndex = 6;
            // 
            // panelLogo
            // 
            panelLogo.BackColor = Color.FromArgb(0, 44, 57);
            panelLogo.Controls.Add(pictureBoxLogo);
            panelLogo.Controls.Add(lblTitre);
            panelLogo.Dock = DockStyle.Top;
            panelLogo.Location = new Point(0, 0);
            panelLogo.Margin = new Padding(0);
            panelLogo.Name = "panelLogo";
            panelLogo.Size = new Size(250, 36);
            panelLogo.TabIndex = 0;
            // 
            // panelMain
            // 
            panelMain.Controls.Add(panelBody);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(252, 131);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(1186, 707);
            panelMain.TabIndex = 23;
            // 
            // panelBody
            // 
            panelBody.Controls.Add(panelGrid);
            panelBody.Controls.Add(panelFilesCounter);
            panelBody.Controls.Add(GroupSettings);
            panelBody.Controls.Add(rtbLog);
            panelBody.Dock = DockStyle.Fill;
            panelBody.Location = new Point(0, 0);
            panelBody.Name = "panelBody";
            panelBody.Size = new Size(1186, 707);
            panelBody.TabIndex = 23;
            // 
            // panelHeader
            // 
            panelHeader.Controls.Add(panelMainMenu);
            panelHeader.Controls.Add(panelTitre);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(252, 2);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(1186, 129);
            panelHeader.TabIndex = 22;
            // 
            // FormMain
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            BackColor = Color.FromArgb(0, 64, 82);
            ClientSize = new Size(1440, 864);
            Controls.Add(panelMain);
            Controls.Add(panelHeader);
            Controls.Add(panelLeft);
            Controls.Add(statusStrip);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(1200, 800);
            Name = "FormMain";
            Padding = new Padding(2);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DocConverter";
            WindowState = FormWindowState.Maximized;
            FormClosing += FormMain_FormClosing;
            Load += FormMain_Load;
            ClientSizeChanged += FormMain_ClientSizeChanged;
            GroupSettings.ResumeLayout(false);
            GroupSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvFiles)).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            languageContextMenuStrip.ResumeLayout(false);
            panelMainMenu.ResumeLayout(false);
            panelTitre.ResumeLayout(false);
            panelTitre.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxLogo)).EndInit();
            panelGrid.ResumeLayout(false);
            panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageToPdf.ResumeLayout(false);
            this.panelMiddleLeftGrid.ResumeLayout(false);
            this.panelGridTop.ResumeLayout(false);
            this.panelGridTop.PerformLayout();
            this.tabPageToDoc.ResumeLayout(false);
            this.panelPdfMiddleLeftGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdfFiles)).EndInit();
            this.panelPdfGridTop.ResumeLayout(false);
            this.panelPdfGridTop.PerformLayout();
            panelMiddleRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(previewDoc)).EndInit();
            panelFilesCounter.ResumeLayout(false);
            panelFilesCounter.PerformLayout();
            panelLeft.ResumeLayout(false);
            panelLeft.PerformLayout();
            panelLogo.ResumeLayout(false);
            panelLogo.PerformLayout();
            panelMain.ResumeLayout(false);
            panelBody.ResumeLayout(false);
            panelHeader.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GroupSettings;
        private System.Windows.Forms.Label lblResDPI;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Button btnBrowseOutput;
        private System.Windows.Forms.Label lblDestinationFolder;
        private System.Windows.Forms.Label lblMaxJobs;
        private System.Windows.Forms.ComboBox cmbOutputFileType;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Button btnAddFolder;
        private System.Windows.Forms.Button btnLoadList;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAddFiles;
        private System.Windows.Forms.DataGridView dgvFiles;
        private System.Windows.Forms.DataGridViewImageColumn colIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExt;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Button btnClearGrid;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel progressLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatsSuccess;
        private System.Windows.Forms.ToolStripStatusLabel lblStatsErrors;
        private System.Windows.Forms.ToolStripStatusLabel lblStatsTime;
        private System.Windows.Forms.ToolStripStatusLabel lblStatsSpeed;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.ContextMenuStrip languageContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchCHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem germanCHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem turkishToolStripMenuItem;
        private System.Windows.Forms.Button btnLanguage;
        private System.Windows.Forms.Button btnPauseResume;
        private System.Windows.Forms.Button btnCancelQueue;
        private System.Windows.Forms.Panel panelMainMenu;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.Panel panelTitre;
        private System.Windows.Forms.Label lblModeTitre;
        private System.Windows.Forms.Button btnInfos;
        private System.Windows.Forms.Button btnMinimize;
        private System.Windows.Forms.Button btnMaximized;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Panel panelMiddle;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabControlMain;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageToPdf;
        private System.Windows.Forms.Panel panelMiddleLeftGrid;
        private System.Windows.Forms.Panel panelGridTop;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageToDoc;
        private System.Windows.Forms.Panel panelPdfMiddleLeftGrid;
        private System.Windows.Forms.DataGridView dgvPdfFiles;
        private System.Windows.Forms.DataGridViewImageColumn colPdfIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPdfFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPdfSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPdfFullPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPdfStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPdfExt;
        private System.Windows.Forms.Panel panelPdfGridTop;
        private System.Windows.Forms.Button btnPdfCancelQueue;
        private System.Windows.Forms.Button btnPdfPauseResume;
        private System.Windows.Forms.Button btnPdfLoadList;
        private System.Windows.Forms.Button btnPdfClearGrid;
        private System.Windows.Forms.Button btnPdfDelete;
        private System.Windows.Forms.Button btnPdfExport;
        private System.Windows.Forms.Panel panelMiddleRight;
        private System.Windows.Forms.PictureBox previewDoc;
        private System.Windows.Forms.RichTextBox previewTXT;
        private System.Windows.Forms.Panel panelFilesCounter;
        private System.Windows.Forms.CheckBox checkBoxPreview;
        private System.Windows.Forms.Label lblFilesCounter;
        private System.Windows.Forms.ToolTip toolTip;
        private Syncfusion.XlsIO.XlsIOConfig xlsIOConfig1;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelSidebarSeparator;
        private System.Windows.Forms.Button btnModePdfExtract;
        private System.Windows.Forms.Button btnModeConvert;
        private System.Windows.Forms.Panel panelSidebarSeparatorBottom;
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Panel panelHeader;
    }
}
