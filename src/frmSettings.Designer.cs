using System.Drawing;
using System.Windows.Forms;

namespace RandomString
{
    partial class frmSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAllowedCharacters;
        private System.Windows.Forms.TextBox txtAllowedCharacters;
        private System.Windows.Forms.Label lblPasswordLength;
        private System.Windows.Forms.NumericUpDown nudPasswordLength;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            lblAllowedCharacters = new Label();
            txtAllowedCharacters = new TextBox();
            lblPasswordLength = new Label();
            nudPasswordLength = new NumericUpDown();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)nudPasswordLength).BeginInit();
            SuspendLayout();
            // 
            // lblAllowedCharacters
            // 
            lblAllowedCharacters.AutoSize = true;
            lblAllowedCharacters.Location = new Point(29, 22);
            lblAllowedCharacters.Margin = new Padding(4, 0, 4, 0);
            lblAllowedCharacters.Name = "lblAllowedCharacters";
            lblAllowedCharacters.Size = new Size(130, 17);
            lblAllowedCharacters.TabIndex = 0;
            lblAllowedCharacters.Text = "Allowed Characters";
            // 
            // txtAllowedCharacters
            // 
            txtAllowedCharacters.Location = new Point(29, 43);
            txtAllowedCharacters.Margin = new Padding(4);
            txtAllowedCharacters.Name = "txtAllowedCharacters";
            txtAllowedCharacters.Size = new Size(500, 22);
            txtAllowedCharacters.TabIndex = 1;
            // 
            // lblPasswordLength
            // 
            lblPasswordLength.AutoSize = true;
            lblPasswordLength.Location = new Point(29, 84);
            lblPasswordLength.Margin = new Padding(4, 0, 4, 0);
            lblPasswordLength.Name = "lblPasswordLength";
            lblPasswordLength.Size = new Size(117, 17);
            lblPasswordLength.TabIndex = 2;
            lblPasswordLength.Text = "Password Length";
            // 
            // nudPasswordLength
            // 
            nudPasswordLength.Location = new Point(29, 105);
            nudPasswordLength.Margin = new Padding(4);
            nudPasswordLength.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            nudPasswordLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudPasswordLength.Name = "nudPasswordLength";
            nudPasswordLength.Size = new Size(100, 22);
            nudPasswordLength.TabIndex = 3;
            nudPasswordLength.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(373, 145);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 27);
            btnOK.TabIndex = 4;
            btnOK.Text = "&Ok";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(454, 145);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 27);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(558, 185);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(nudPasswordLength);
            Controls.Add(lblPasswordLength);
            Controls.Add(txtAllowedCharacters);
            Controls.Add(lblAllowedCharacters);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSettings";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            Load += frmSettings_Load;
            ((System.ComponentModel.ISupportInitialize)nudPasswordLength).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
