using System.Drawing;
using System.Windows.Forms;

namespace RandomString
{
    partial class frmRandom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Button btnBrowse;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRandom));
            btnGenerate = new Button();
            btnExit = new Button();
            txtFilename = new TextBox();
            lblFilename = new Label();
            btnBrowse = new Button();
            fdgBrowse = new OpenFileDialog();
            txtSaveAs = new TextBox();
            lblPDF = new Label();
            fdgSaveAs = new SaveFileDialog();
            btnSaveAs = new Button();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            settingsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            exitToolStripMenuItem = new ToolStripMenuItem();
            chkRandom = new CheckBox();
            txtPassword = new TextBox();
            lblPassword = new Label();
            pbQuincunx = new PictureBox();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbQuincunx).BeginInit();
            SuspendLayout();
            // 
            // btnGenerate
            // 
            btnGenerate.Location = new Point(608, 356);
            btnGenerate.Margin = new Padding(8, 9, 8, 9);
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new Size(200, 55);
            btnGenerate.TabIndex = 3;
            btnGenerate.Text = "Save";
            btnGenerate.UseVisualStyleBackColor = true;
            btnGenerate.Click += btnGenerate_Click;
            // 
            // btnExit
            // 
            btnExit.Location = new Point(824, 356);
            btnExit.Margin = new Padding(8, 9, 8, 9);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(200, 55);
            btnExit.TabIndex = 4;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // txtFilename
            // 
            txtFilename.Location = new Point(347, 64);
            txtFilename.Margin = new Padding(8, 9, 8, 9);
            txtFilename.Name = "txtFilename";
            txtFilename.Size = new Size(1039, 39);
            txtFilename.TabIndex = 0;
            // 
            // lblFilename
            // 
            lblFilename.AutoSize = true;
            lblFilename.Location = new Point(37, 64);
            lblFilename.Margin = new Padding(8, 0, 8, 0);
            lblFilename.Name = "lblFilename";
            lblFilename.Size = new Size(134, 32);
            lblFilename.TabIndex = 9;
            lblFilename.Text = "Word File";
            // 
            // btnBrowse
            // 
            btnBrowse.Location = new Point(1403, 64);
            btnBrowse.Margin = new Padding(8, 9, 8, 9);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(77, 55);
            btnBrowse.TabIndex = 10;
            btnBrowse.TabStop = false;
            btnBrowse.Text = "...";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += btnBrowse_Click;
            // 
            // fdgBrowse
            // 
            fdgBrowse.Filter = "Documents|*.doc?";
            // 
            // txtSaveAs
            // 
            txtSaveAs.Location = new Point(347, 144);
            txtSaveAs.Margin = new Padding(8, 9, 8, 9);
            txtSaveAs.Name = "txtSaveAs";
            txtSaveAs.Size = new Size(1039, 39);
            txtSaveAs.TabIndex = 1;
            // 
            // lblPDF
            // 
            lblPDF.AutoSize = true;
            lblPDF.Location = new Point(37, 144);
            lblPDF.Margin = new Padding(8, 0, 8, 0);
            lblPDF.Name = "lblPDF";
            lblPDF.Size = new Size(178, 32);
            lblPDF.TabIndex = 12;
            lblPDF.Text = "Save as PDF";
            // 
            // fdgSaveAs
            // 
            fdgSaveAs.DefaultExt = "pdf";
            fdgSaveAs.Filter = "PDF file|*.pdf";
            // 
            // btnSaveAs
            // 
            btnSaveAs.Location = new Point(1397, 144);
            btnSaveAs.Margin = new Padding(8, 9, 8, 9);
            btnSaveAs.Name = "btnSaveAs";
            btnSaveAs.Size = new Size(77, 55);
            btnSaveAs.TabIndex = 13;
            btnSaveAs.TabStop = false;
            btnSaveAs.Text = "...";
            btnSaveAs.UseVisualStyleBackColor = true;
            btnSaveAs.Click += btnSaveAs_Click;
            // 
            // menuStrip1
            // 
            menuStrip1.GripMargin = new Padding(2, 2, 0, 2);
            menuStrip1.ImageScalingSize = new Size(40, 40);
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(16, 5, 0, 5);
            menuStrip1.Size = new Size(1568, 55);
            menuStrip1.TabIndex = 22;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { settingsToolStripMenuItem, toolStripMenuItem1, aboutToolStripMenuItem, toolStripMenuItem2, exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.ShortcutKeyDisplayString = "F";
            fileToolStripMenuItem.ShowShortcutKeys = false;
            fileToolStripMenuItem.Size = new Size(149, 45);
            fileToolStripMenuItem.Text = "Settings";
            // 
            // settingsToolStripMenuItem
            // 
            settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            settingsToolStripMenuItem.Size = new Size(291, 54);
            settingsToolStripMenuItem.Text = "&Settings";
            settingsToolStripMenuItem.Click += settingsToolStripMenuItem_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(288, 6);
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new Size(291, 54);
            aboutToolStripMenuItem.Text = "&About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(288, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new Size(291, 54);
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // chkRandom
            // 
            chkRandom.AutoSize = true;
            chkRandom.Checked = true;
            chkRandom.CheckState = CheckState.Checked;
            chkRandom.Location = new Point(347, 208);
            chkRandom.Margin = new Padding(3, 2, 3, 2);
            chkRandom.Name = "chkRandom";
            chkRandom.Size = new Size(427, 36);
            chkRandom.TabIndex = 23;
            chkRandom.Text = "Generate Random Password?";
            chkRandom.UseVisualStyleBackColor = true;
            chkRandom.CheckedChanged += chkRandom_CheckedChanged;
            // 
            // txtPassword
            // 
            txtPassword.Location = new Point(347, 267);
            txtPassword.Margin = new Padding(8, 9, 8, 9);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(1039, 39);
            txtPassword.TabIndex = 24;
            txtPassword.Visible = false;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(45, 267);
            lblPassword.Margin = new Padding(8, 0, 8, 0);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(136, 32);
            lblPassword.TabIndex = 25;
            lblPassword.Text = "Password";
            lblPassword.Visible = false;
            // 
            // pbQuincunx
            // 
            pbQuincunx.BackgroundImage = Properties.Resources.quincunx;
            pbQuincunx.BackgroundImageLayout = ImageLayout.Zoom;
            pbQuincunx.Location = new Point(1450, 356);
            pbQuincunx.Name = "pbQuincunx";
            pbQuincunx.Size = new Size(106, 87);
            pbQuincunx.TabIndex = 26;
            pbQuincunx.TabStop = false;
            // 
            // frmRandom
            // 
            AutoScaleDimensions = new SizeF(16F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(1568, 442);
            Controls.Add(pbQuincunx);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(chkRandom);
            Controls.Add(btnSaveAs);
            Controls.Add(lblPDF);
            Controls.Add(txtSaveAs);
            Controls.Add(btnBrowse);
            Controls.Add(lblFilename);
            Controls.Add(txtFilename);
            Controls.Add(btnExit);
            Controls.Add(btnGenerate);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            Margin = new Padding(8, 9, 8, 9);
            Name = "frmRandom";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Convert and Encrypt Documents";
            Load += frmRandom_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbQuincunx).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.OpenFileDialog fdgBrowse;
        private System.Windows.Forms.TextBox txtSaveAs;
        private System.Windows.Forms.Label lblPDF;
        private System.Windows.Forms.SaveFileDialog fdgSaveAs;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkRandom;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.PictureBox pbQuincunx;
    }
}
