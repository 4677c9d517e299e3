namespace DocConverter
{
    partial class FormHistory
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvHistory;
        private System.Windows.Forms.Panel panelTitreOptions;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSourceFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTotalRecords;
        private System.Windows.Forms.Label lblSuccessCount;
        private System.Windows.Forms.Label lblTotalConversions;
        private System.Windows.Forms.Label lblLastConversion;
        private System.Windows.Forms.Label lblTotalSize;
        private System.Windows.Forms.Label lblAverageDuration;
        private System.Windows.Forms.Label lblFailureCount;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClearHistory;
        private System.Windows.Forms.Button btnDeleteOld;
        private System.Windows.Forms.Button btnFilterFailure;
        private System.Windows.Forms.Button btnFilterSuccess;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnShowAll;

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
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dgvHistory = new System.Windows.Forms.DataGridView();
            ColumnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnSourceFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panelTitreOptions = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblOptions = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            btnShowAll = new System.Windows.Forms.Button();
            btnFilterFailure = new System.Windows.Forms.Button();
            btnFilterSuccess = new System.Windows.Forms.Button();
            btnRefresh = new System.Windows.Forms.Button();
            btnDeleteOld = new System.Windows.Forms.Button();
            btnClearHistory = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            lblLastConversion = new System.Windows.Forms.Label();
            lblTotalSize = new System.Windows.Forms.Label();
            lblAverageDuration = new System.Windows.Forms.Label();
            lblFailureCount = new System.Windows.Forms.Label();
            lblSuccessCount = new System.Windows.Forms.Label();
            lblTotalConversions = new System.Windows.Forms.Label();
            lblTotalRecords = new System.Windows.Forms.Label();
            toolTip = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)dgvHistory).BeginInit();
            panelTitreOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // dgvHistory
            // 
            dgvHistory.BackgroundColor = System.Drawing.Color.FromArgb(0, 100, 130);
            dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColumnDate, ColumnSourceFile, ColumnFormat, ColumnDuration, ColumnFileSize, ColumnStatus });
            dgvHistory.Location = new System.Drawing.Point(2, 33);
            dgvHistory.Name = "dgvHistory";
            dgvHistory.ReadOnly = true;
            dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvHistory.Size = new System.Drawing.Size(796, 322);
            dgvHistory.TabIndex = 0;
            // 
            // ColumnDate
            // 
            ColumnDate.HeaderText = "Date";
            ColumnDate.Name = "ColumnDate";
            ColumnDate.ReadOnly = true;
            // 
            // ColumnSourceFile
            // 
            ColumnSourceFile.HeaderText = "Fichier source";
            ColumnSourceFile.Name = "ColumnSourceFile";
            ColumnSourceFile.ReadOnly = true;
            ColumnSourceFile.Width = 200;
            // 
            // ColumnFormat
            // 
            ColumnFormat.HeaderText = "Format";
            ColumnFormat.Name = "ColumnFormat";
            ColumnFormat.ReadOnly = true;
            ColumnFormat.Width = 150;
            // 
            // ColumnDuration
            // 
            ColumnDuration.HeaderText = "Duration";
            ColumnDuration.Name = "ColumnDuration";
            ColumnDuration.ReadOnly = true;
            // 
            // ColumnFileSize
            // 
            ColumnFileSize.HeaderText = "Taille";
            ColumnFileSize.Name = "ColumnFileSize";
            ColumnFileSize.ReadOnly = true;
            // 
            // ColumnStatus
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            ColumnStatus.DefaultCellStyle = dataGridViewCellStyle1;
            ColumnStatus.HeaderText = "Statut";
            ColumnStatus.Name = "ColumnStatus";
            ColumnStatus.ReadOnly = true;
            // 
            // panelTitreOptions
            // 
            panelTitreOptions.BackColor = System.Drawing.Color.FromArgb(0, 44, 57);
            panelTitreOptions.Controls.Add(pictureBox1);
            panelTitreOptions.Controls.Add(lblOptions);
            panelTitreOptions.Controls.Add(btnClose);
            panelTitreOptions.Cursor = System.Windows.Forms.Cursors.SizeAll;
            panelTitreOptions.Dock = System.Windows.Forms.DockStyle.Top;
            panelTitreOptions.Location = new System.Drawing.Point(0, 0);
            panelTitreOptions.Margin = new System.Windows.Forms.Padding(0);
            panelTitreOptions.Name = "panelTitreOptions";
            panelTitreOptions.Padding = new System.Windows.Forms.Padding(2);
            panelTitreOptions.Size = new System.Drawing.Size(800, 32);
            panelTitreOptions.TabIndex = 18;
            panelTitreOptions.MouseDown += panelTitreOptions_MouseDown;
            // 
            // pictureBox1
            // 
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBox1.Image = Properties.Resources.IconOutline32;
            pictureBox1.Location = new System.Drawing.Point(2, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(24, 28);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 15;
            pictureBox1.TabStop = false;
            // 
            // lblOptions
            // 
            lblOptions.AutoSize = true;
            lblOptions.BackColor = System.Drawing.Color.Transparent;
            lblOptions.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblOptions.Location = new System.Drawing.Point(33, 8);
            lblOptions.Name = "lblOptions";
            lblOptions.Size = new System.Drawing.Size(142, 17);
            lblOptions.TabIndex = 1;
            lblOptions.Text = "DocConverter - History";
            // 
            // btnClose
            // 
            btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnClose.ForeColor = System.Drawing.Color.WhiteSmoke;
            btnClose.Location = new System.Drawing.Point(774, 2);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(24, 28);
            btnClose.TabIndex = 0;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            btnClose.MouseEnter += btnClose_MouseEnter;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(0, 44, 57);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(dgvHistory);
            panel1.Cursor = System.Windows.Forms.Cursors.SizeAll;
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 32);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(2);
            panel1.Size = new System.Drawing.Size(800, 418);
            panel1.TabIndex = 19;
            // 
            // panel3
            // 
            panel3.Controls.Add(btnShowAll);
            panel3.Controls.Add(btnFilterFailure);
            panel3.Controls.Add(btnFilterSuccess);
            panel3.Controls.Add(btnRefresh);
            panel3.Controls.Add(btnDeleteOld);
            panel3.Controls.Add(btnClearHistory);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(2, 2);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(796, 31);
            panel3.TabIndex = 2;
            // 
            // btnShowAll
            // 
            btnShowAll.AutoSize = true;
            btnShowAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnShowAll.Cursor = System.Windows.Forms.Cursors.Default;
            btnShowAll.Dock = System.Windows.Forms.DockStyle.Left;
            btnShowAll.FlatAppearance.BorderSize = 0;
            btnShowAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            btnShowAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnShowAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnShowAll.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            btnShowAll.Location = new System.Drawing.Point(399, 0);
            btnShowAll.Name = "btnShowAll";
            btnShowAll.Size = new System.Drawing.Size(64, 31);
            btnShowAll.TabIndex = 21;
            btnShowAll.Text = "Show All";
            btnShowAll.UseVisualStyleBackColor = true;
            btnShowAll.Click += btnShowAll_Click;
            // 
            // btnFilterFailure
            // 
            btnFilterFailure.AutoSize = true;
            btnFilterFailure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnFilterFailure.Cursor = System.Windows.Forms.Cursors.Default;
            btnFilterFailure.Dock = System.Windows.Forms.DockStyle.Left;
            btnFilterFailure.FlatAppearance.BorderSize = 0;
            btnFilterFailure.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            btnFilterFailure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFilterFailure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnFilterFailure.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            btnFilterFailure.Location = new System.Drawing.Point(314, 0);
            btnFilterFailure.Name = "btnFilterFailure";
            btnFilterFailure.Size = new System.Drawing.Size(85, 31);
            btnFilterFailure.TabIndex = 20;
            btnFilterFailure.Text = "Filter Failure";
            btnFilterFailure.UseVisualStyleBackColor = true;
            btnFilterFailure.Click += btnFilterFailure_Click;
            // 
            // btnFilterSuccess
            // 
            btnFilterSuccess.AutoSize = true;
            btnFilterSuccess.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnFilterSuccess.Cursor = System.Windows.Forms.Cursors.Default;
            btnFilterSuccess.Dock = System.Windows.Forms.DockStyle.Left;
            btnFilterSuccess.FlatAppearance.BorderSize = 0;
            btnFilterSuccess.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            btnFilterSuccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFilterSuccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnFilterSuccess.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            btnFilterSuccess.Location = new System.Drawing.Point(221, 0);
            btnFilterSuccess.Name = "btnFilterSuccess";
            btnFilterSuccess.Size = new System.Drawing.Size(93, 31);
            btnFilterSuccess.TabIndex = 19;
            btnFilterSuccess.Text = "Filter Success";
            btnFilterSuccess.UseVisualStyleBackColor = true;
            btnFilterSuccess.Click += btnFilterSuccess_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.AutoSize = true;
            btnRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            btnRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            btnRefresh.FlatAppearance.BorderSize = 0;
            btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnRefresh.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            btnRefresh.Location = new System.Drawing.Point(161, 0);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(60, 31);
            btnRefresh.TabIndex = 16;
            btnRefresh.Text = "Refresh";
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // btnDeleteOld
            // 
            btnDeleteOld.AutoSize = true;
            btnDeleteOld.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnDeleteOld.Cursor = System.Windows.Forms.Cursors.Default;
            btnDeleteOld.Dock = System.Windows.Forms.DockStyle.Left;
            btnDeleteOld.FlatAppearance.BorderSize = 0;
            btnDeleteOld.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            btnDeleteOld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDeleteOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnDeleteOld.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            btnDeleteOld.Location = new System.Drawing.Point(86, 0);
            btnDeleteOld.Name = "btnDeleteOld";
            btnDeleteOld.Size = new System.Drawing.Size(75, 31);
            btnDeleteOld.TabIndex = 18;
            btnDeleteOld.Text = "Delete Old";
            btnDeleteOld.UseVisualStyleBackColor = true;
            btnDeleteOld.Click += btnDeleteOld_Click;
            // 
            // btnClearHistory
            // 
            btnClearHistory.AutoSize = true;
            btnClearHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnClearHistory.Cursor = System.Windows.Forms.Cursors.Default;
            btnClearHistory.Dock = System.Windows.Forms.DockStyle.Left;
            btnClearHistory.FlatAppearance.BorderSize = 0;
            btnClearHistory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            btnClearHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClearHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btnClearHistory.ForeColor = System.Drawing.Color.FromArgb(255, 177, 21);
            btnClearHistory.Location = new System.Drawing.Point(0, 0);
            btnClearHistory.Name = "btnClearHistory";
            btnClearHistory.Size = new System.Drawing.Size(86, 31);
            btnClearHistory.TabIndex = 17;
            btnClearHistory.Text = "Clear History";
            btnClearHistory.UseVisualStyleBackColor = true;
            btnClearHistory.Click += btnClearHistory_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblLastConversion);
            panel2.Controls.Add(lblTotalSize);
            panel2.Controls.Add(lblAverageDuration);
            panel2.Controls.Add(lblFailureCount);
            panel2.Controls.Add(lblSuccessCount);
            panel2.Controls.Add(lblTotalConversions);
            panel2.Controls.Add(lblTotalRecords);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(2, 358);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(796, 58);
            panel2.TabIndex = 1;
            // 
            // lblLastConversion
            // 
            lblLastConversion.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblLastConversion.Location = new System.Drawing.Point(399, 26);
            lblLastConversion.Name = "lblLastConversion";
            lblLastConversion.Size = new System.Drawing.Size(182, 17);
            lblLastConversion.TabIndex = 6;
            // 
            // lblTotalSize
            // 
            lblTotalSize.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblTotalSize.Location = new System.Drawing.Point(223, 26);
            lblTotalSize.Name = "lblTotalSize";
            lblTotalSize.Size = new System.Drawing.Size(182, 17);
            lblTotalSize.TabIndex = 5;
            // 
            // lblAverageDuration
            // 
            lblAverageDuration.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblAverageDuration.Location = new System.Drawing.Point(10, 26);
            lblAverageDuration.Name = "lblAverageDuration";
            lblAverageDuration.Size = new System.Drawing.Size(182, 17);
            lblAverageDuration.TabIndex = 4;
            // 
            // lblFailureCount
            // 
            lblFailureCount.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblFailureCount.Location = new System.Drawing.Point(399, 9);
            lblFailureCount.Name = "lblFailureCount";
            lblFailureCount.Size = new System.Drawing.Size(182, 17);
            lblFailureCount.TabIndex = 3;
            // 
            // lblSuccessCount
            // 
            lblSuccessCount.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblSuccessCount.Location = new System.Drawing.Point(223, 9);
            lblSuccessCount.Name = "lblSuccessCount";
            lblSuccessCount.Size = new System.Drawing.Size(182, 17);
            lblSuccessCount.TabIndex = 2;
            // 
            // lblTotalConversions
            // 
            lblTotalConversions.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblTotalConversions.Location = new System.Drawing.Point(10, 9);
            lblTotalConversions.Name = "lblTotalConversions";
            lblTotalConversions.Size = new System.Drawing.Size(182, 17);
            lblTotalConversions.TabIndex = 1;
            // 
            // lblTotalRecords
            // 
            lblTotalRecords.Dock = System.Windows.Forms.DockStyle.Right;
            lblTotalRecords.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblTotalRecords.Location = new System.Drawing.Point(587, 0);
            lblTotalRecords.Name = "lblTotalRecords";
            lblTotalRecords.Padding = new System.Windows.Forms.Padding(6);
            lblTotalRecords.Size = new System.Drawing.Size(209, 58);
            lblTotalRecords.TabIndex = 0;
            // 
            // FormHistory
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(800, 450);
            ControlBox = false;
            Controls.Add(panel1);
            Controls.Add(panelTitreOptions);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximumSize = new System.Drawing.Size(800, 450);
            MinimumSize = new System.Drawing.Size(800, 450);
            Name = "FormHistory";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "History";
            Load += FormHistory_Load;
            ((System.ComponentModel.ISupportInitialize)dgvHistory).EndInit();
            panelTitreOptions.ResumeLayout(false);
            panelTitreOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
