using System.Drawing;
using System.Windows.Forms;

namespace RandomString
{
    partial class frmPasswords
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFullPassword;
        private System.Windows.Forms.TextBox txtFullPassword;
        private System.Windows.Forms.Label lblAwayPassword;
        private System.Windows.Forms.Label lblHomePassword;
        private System.Windows.Forms.TextBox txtAwayPassword;
        private System.Windows.Forms.TextBox txtHomePassword;
        private System.Windows.Forms.Button btnOK;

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
            lblFullPassword = new Label();
            txtFullPassword = new TextBox();
            lblAwayPassword = new Label();
            lblHomePassword = new Label();
            txtAwayPassword = new TextBox();
            txtHomePassword = new TextBox();
            btnOK = new Button();
            SuspendLayout();
            // 
            // lblFullPassword
            // 
            lblFullPassword.AutoSize = true;
            lblFullPassword.Location = new Point(29, 144);
            lblFullPassword.Margin = new Padding(4, 0, 4, 0);
            lblFullPassword.Name = "lblFullPassword";
            lblFullPassword.Size = new Size(95, 17);
            lblFullPassword.TabIndex = 31;
            lblFullPassword.Text = "Full Password";
            // 
            // txtFullPassword
            // 
            txtFullPassword.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtFullPassword.Location = new Point(29, 164);
            txtFullPassword.Margin = new Padding(4);
            txtFullPassword.Name = "txtFullPassword";
            txtFullPassword.Size = new Size(304, 30);
            txtFullPassword.TabIndex = 30;
            // 
            // lblAwayPassword
            // 
            lblAwayPassword.AutoSize = true;
            lblAwayPassword.Location = new Point(29, 84);
            lblAwayPassword.Margin = new Padding(4, 0, 4, 0);
            lblAwayPassword.Name = "lblAwayPassword";
            lblAwayPassword.Size = new Size(106, 17);
            lblAwayPassword.TabIndex = 29;
            lblAwayPassword.Text = "Away Password";
            // 
            // lblHomePassword
            // 
            lblHomePassword.AutoSize = true;
            lblHomePassword.Location = new Point(29, 22);
            lblHomePassword.Margin = new Padding(4, 0, 4, 0);
            lblHomePassword.Name = "lblHomePassword";
            lblHomePassword.Size = new Size(110, 17);
            lblHomePassword.TabIndex = 28;
            lblHomePassword.Text = "Home Password";
            // 
            // txtAwayPassword
            // 
            txtAwayPassword.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtAwayPassword.Location = new Point(29, 103);
            txtAwayPassword.Margin = new Padding(4);
            txtAwayPassword.Name = "txtAwayPassword";
            txtAwayPassword.Size = new Size(304, 30);
            txtAwayPassword.TabIndex = 27;
            // 
            // txtHomePassword
            // 
            txtHomePassword.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtHomePassword.Location = new Point(29, 43);
            txtHomePassword.Margin = new Padding(4);
            txtHomePassword.Name = "txtHomePassword";
            txtHomePassword.Size = new Size(304, 30);
            txtHomePassword.TabIndex = 26;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(140, 201);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 27);
            btnOK.TabIndex = 32;
            btnOK.Text = "&Ok";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // frmPasswords
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(363, 236);
            Controls.Add(btnOK);
            Controls.Add(lblFullPassword);
            Controls.Add(txtFullPassword);
            Controls.Add(lblAwayPassword);
            Controls.Add(lblHomePassword);
            Controls.Add(txtAwayPassword);
            Controls.Add(txtHomePassword);
            Name = "frmPasswords";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password Details";
            Load += frmPasswords_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
