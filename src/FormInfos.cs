/*
 * Shows a modal about box for the converter. InitializeComponent builds the controls with fixed
 * colors and placeholder texts. ApplyTheme then recolors them from ThemeManager.Current, and the
 * constructor replaces the info group title and info text with values read at run time. The order
 * matters: both later steps use controls that only exist once InitializeComponent has run.
 * Clicking the link label opens its own text through the shell.
 */
using DocConverter.UI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DocConverter
{
    /// <summary>
    /// Modal "About DocConverter" window, styled with the current theme.
    /// </summary>
    public class FormInfos : Form
    {
        private IContainer components;
        private Button btnClose;
        private PictureBox pictureBoxLogo;
        private Label lblEvvidex;
        private TextBox textBoxGNU;
        private GroupBox groupBoxGNU;
        private LinkLabel linkLabelURL;
        private TextBox textBoxInfo;
        private GroupBox groupBoxInfo;
        private Panel panelMain;

        public FormInfos()
        {
            // This must run first, because ApplyTheme and the text assignments below use fields
            // that are null until it creates them.
            InitializeComponent();
            ApplyTheme();

            // Dynamic build info — avoids hardcoding versions that get stale.
            string version = Application.ProductVersion;
            string arch    = Environment.Is64BitProcess ? "64-bit" : "32-bit";
            string runtime = Environment.Version.ToString();
            string os      = Environment.OSVersion.VersionString;

            // This replaces the placeholder title set in InitializeComponent; for example,
            // ProductVersion "2.3.1" in a 64-bit process gives "DocConverter v2.3.1  (64-bit)".
            groupBoxInfo.Text = "DocConverter v" + version + "  (" + arch + ")";

            string info = "DocConverter — Document Format Converter\r\n" +
                          "Version " + version + " (" + arch + ")\r\n" +
                          "\r\nRuntime: .NET Framework " + runtime +
                          "\r\nOS: " + os +
                          "\r\n\r\nSupported input formats:" +
                          "\r\n  • Word: .doc, .docx, .docm, .dot, .dotx, .dotm, .rtf" +
                          "\r\n  • Excel: .xls, .xlsx" +
                          "\r\n  • PowerPoint: .ppt, .pptx" +
                          "\r\n  • Other: .pdf, .txt, .csv, .tsv, .jpg, .png" +
                          "\r\n\r\nSupported output formats:" +
                          "\r\n  • PDF, JPG, PNG, HTML, TXT" +
                          "\r\n\r\n© " + DateTime.Now.Year + " Evvidex Software — Quarenix SA" +
                          "\r\nLicensed under GNU General Public License v3.0";

            textBoxInfo.Text = info;

            // Hyperlink — guard against malformed URL so a bad link doesn't crash the dialog.
            linkLabelURL.LinkClicked += (s, e) =>
            {
                try
                {
                    // The link label's displayed Text is the target, so editing that text also
                    // changes what opens; UseShellExecute hands it to the system's default
                    // handler.
                    Process.Start(new ProcessStartInfo(linkLabelURL.Text) { UseShellExecute = true });
                }
                catch
                {
                    // User cancelled or browser unreachable — silently ignore.
                }
            };
        }

        /// <summary>
        /// Only the controls listed here take theme colors; the link label and logo keep their
        /// designer values.
        /// </summary>
        private void ApplyTheme()
        {
            var t = ThemeManager.Current;

            BackColor = t.FormBackground;
            ForeColor = t.FormForeground;
            textBoxGNU.BackColor = t.GroupBackground;
            textBoxInfo.BackColor = t.GroupBackground;
            lblEvvidex.ForeColor = t.AccentGold;
            groupBoxGNU.ForeColor = t.AccentGold;
            groupBoxInfo.ForeColor = t.AccentGold;

            btnClose.BackColor = t.ButtonPrimaryBackground;
            btnClose.ForeColor = t.ButtonPrimaryForeground;
            btnClose.FlatStyle = FlatStyle.Flat;
            // With a flat style and a zero border, the button shows no outline, and only the
            // theme's hover color marks mouse-over.
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = t.ButtonPrimaryHover;
            btnClose.Cursor = Cursors.Hand;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The form has no border or title bar, so btnClose and its Click handler are the visible
        /// way to close it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormInfos));
            btnClose = new Button();
            pictureBoxLogo = new PictureBox();
            lblEvvidex = new Label();
            textBoxGNU = new TextBox();
            groupBoxGNU = new GroupBox();
            linkLabelURL = new LinkLabel();
            textBoxInfo = new TextBox();
            groupBoxInfo = new GroupBox();
            panelMain = new Panel();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).BeginInit();
            groupBoxGNU.SuspendLayout();
            groupBoxInfo.SuspendLayout();
            panelMain.SuspendLayout();
            SuspendLayout();
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.WhiteSmoke;
            btnClose.Image = Properties.Resources.ImgCheck24;
            btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            btnClose.Location = new Point(347, 565);
            btnClose.Name = "btnClose";
            btnClose.Padding = new Padding(9, 0, 0, 0);
            btnClose.Size = new Size(120, 35);
            btnClose.TabIndex = 15;
            btnClose.Text = "       OK";
            btnClose.TextAlign = ContentAlignment.MiddleLeft;
            btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            pictureBoxLogo.Image = Properties.Resources.IconOutline32;
            pictureBoxLogo.Location = new Point(17, 14);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(36, 36);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxLogo.TabIndex = 16;
            pictureBoxLogo.TabStop = false;
            lblEvvidex.AutoSize = true;
            lblEvvidex.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEvvidex.ForeColor = Color.FromArgb(255, 177, 21);
            lblEvvidex.Location = new Point(64, 23);
            lblEvvidex.Name = "lblEvvidex";
            lblEvvidex.Size = new Size(106, 16);
            lblEvvidex.TabIndex = 20;
            lblEvvidex.Text = "Evvidex Software ";
            textBoxGNU.BackColor = Color.FromArgb(0, 64, 82);
            textBoxGNU.BorderStyle = BorderStyle.None;
            textBoxGNU.Dock = DockStyle.Fill;
            textBoxGNU.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxGNU.ForeColor = SystemColors.GradientInactiveCaption;
            textBoxGNU.Location = new Point(8, 22);
            textBoxGNU.Multiline = true;
            textBoxGNU.Name = "textBoxGNU";
            textBoxGNU.ReadOnly = true;
            textBoxGNU.Size = new Size(434, 173);
            textBoxGNU.TabIndex = 21;
            textBoxGNU.Text = resources.GetString("textBoxGNU.Text");
            groupBoxGNU.Controls.Add(textBoxGNU);
            groupBoxGNU.FlatStyle = FlatStyle.Flat;
            groupBoxGNU.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxGNU.ForeColor = Color.FromArgb(255, 177, 21);
            groupBoxGNU.Location = new Point(17, 348);
            groupBoxGNU.Name = "groupBoxGNU";
            groupBoxGNU.Padding = new Padding(8);
            groupBoxGNU.Size = new Size(450, 203);
            groupBoxGNU.TabIndex = 22;
            groupBoxGNU.TabStop = false;
            groupBoxGNU.Text = "GNU General Public License";
            linkLabelURL.AutoSize = true;
            linkLabelURL.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            linkLabelURL.LinkColor = Color.FromArgb(255, 255, 128);
            linkLabelURL.Location = new Point(17, 574);
            linkLabelURL.Name = "linkLabelURL";
            linkLabelURL.Size = new Size(125, 16);
            linkLabelURL.TabIndex = 23;
            linkLabelURL.TabStop = true;
            linkLabelURL.Text = "https://evvidex.com/";
            textBoxInfo.BackColor = Color.FromArgb(0, 64, 82);
            textBoxInfo.BorderStyle = BorderStyle.None;
            textBoxInfo.Dock = DockStyle.Fill;
            textBoxInfo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxInfo.ForeColor = SystemColors.GradientInactiveCaption;
            textBoxInfo.Location = new Point(8, 22);
            textBoxInfo.Multiline = true;
            textBoxInfo.Name = "textBoxInfo";
            textBoxInfo.ReadOnly = true;
            textBoxInfo.Size = new Size(434, 234);
            textBoxInfo.TabIndex = 24;
            textBoxInfo.Text = resources.GetString("textBoxInfo.Text");
            groupBoxInfo.Controls.Add(textBoxInfo);
            groupBoxInfo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxInfo.ForeColor = Color.FromArgb(255, 177, 21);
            groupBoxInfo.Location = new Point(17, 68);
            groupBoxInfo.Name = "groupBoxInfo";
            groupBoxInfo.Padding = new Padding(8);
            groupBoxInfo.Size = new Size(450, 264);
            groupBoxInfo.TabIndex = 26;
            groupBoxInfo.TabStop = false;
            groupBoxInfo.Text = "DocConverter v1.0.0  (64-bit)";
            panelMain.Controls.Add(groupBoxInfo);
            panelMain.Controls.Add(lblEvvidex);
            panelMain.Controls.Add(pictureBoxLogo);
            panelMain.Controls.Add(linkLabelURL);
            panelMain.Controls.Add(groupBoxGNU);
            panelMain.Controls.Add(btnClose);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(6, 6);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(488, 614);
            panelMain.TabIndex = 27;
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(0, 64, 82);
            ClientSize = new Size(500, 626);
            Controls.Add(panelMain);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(430, 430);
            Name = "FormInfos";
            Padding = new Padding(6);
            StartPosition = FormStartPosition.CenterParent;
            Text = "FormInfos";
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).EndInit();
            groupBoxGNU.ResumeLayout(false);
            groupBoxGNU.PerformLayout();
            groupBoxInfo.ResumeLayout(false);
            groupBoxInfo.PerformLayout();
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
