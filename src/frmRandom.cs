/*
 * Converts a Word document into a password-protected PDF. Save checks the input and output paths,
 * then takes the password either from the typed box or builds one from the allowed characters and
 * length in the settings, drawing each character with GetRandomIndex. Word exports the document to
 * a temporary PDF, EncryptPdf copies its pages into the chosen output with encryption, and the
 * temporary file is deleted. On success the password goes to the clipboard and is shown in
 * frmPasswords.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text;
using word = Microsoft.Office.Interop.Word;
using System.IO;
using System.Web;
using System.Reflection;
using System.Security.Cryptography;


namespace RandomString
{
    public partial class frmRandom : Form
    {
        /// <summary>
        /// Allowed password characters from the settings; reloaded on form load, after the settings
        /// dialog and at every Save.
        /// </summary>
        private string strCharacters;
        private int iPasswordLength;
        /// <summary>
        /// Password of the current Save, typed or generated; it is passed to Word, to EncryptPdf
        /// and to frmPasswords.
        /// </summary>
        private string strRandom;

        public frmRandom()
        {
            InitializeComponent();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only paths stop here, with focus and selection moved to the
            // empty box.
            try
            {
                if (txtFilename.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please select a file to convert.", "No File Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    txtFilename.Focus();
                    txtFilename.Select();

                    return;
                }

                if (txtSaveAs.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please select a file to save as.", "No Save File Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    txtSaveAs.Focus();
                    txtSaveAs.Select();

                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }


            // Checks run in this order: input exists, overwrite confirmed, password ready; any
            // failure returns before Word is started.
            try
            {
                // Check that the file to be converted exists
                if (File.Exists(txtFilename.Text) == false)
                {
                    MessageBox.Show("The input file does not exist.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    txtFilename.Focus();
                    return;
                }

                // Check, if output file already exists
                if (File.Exists(txtSaveAs.Text))
                {
                    if (MessageBox.Show("The output file already exists.\n\nDo you want to overwrite it?",
                                    "File Already Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // On Yes the existing output is deleted at once, so it is gone even if a
                        // later step fails; a failed delete ends the Save.
                        try { File.Delete(txtSaveAs.Text); }
                        catch (Exception ex) { MessageBox.Show(ex.Message); return; }
                    }
                    else
                    {
                        return;
                    }
                }

                // A typed password is used as entered; only the trimmed check rejects blank input,
                // so surrounding spaces stay in the password.
                if (chkRandom.Checked == false)
                {
                    // If we aren't auto generating the password, check we have one
                    if (txtPassword.Text.Trim() == string.Empty)
                    {
                        MessageBox.Show("You must enter a password.", "Password Not Entered", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        txtPassword.Focus();
                        return;
                    }

                    strRandom = txtPassword.Text;
                }
                else
                {
                    // Have to call these here otherwise they won't be updated
                    // following a change in the settings
                    strCharacters = Properties.Settings.Default.AllowedCharacters;
                    iPasswordLength = Properties.Settings.Default.PasswordLength;

                    // An empty character set or a length of zero or less shows a message instead;
                    // the character check also keeps GetRandomIndex from receiving zero.
                    if (strCharacters.Length > 0 && iPasswordLength > 0)
                    {
                        // Cleared first because strRandom is a field that still holds the previous
                        // Save's password.
                        strRandom = "";

                        using (RandomNumberGenerator oRandom = RandomNumberGenerator.Create())
                        {
                            // Runs iPasswordLength times, appending one uniformly drawn character
                            // per pass; a length of 8 over "abc" yields eight characters, each a,
                            // b or c.
                            for (int i = 0; i <= iPasswordLength - 1; i++)
                            {
                                int iPos = GetRandomIndex(oRandom, strCharacters.Length);

                                strRandom += strCharacters.Substring(iPos, 1);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("The settings must allow at least one character and a password length above zero.", "Password Not Generated", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        return;
                    }
                }


                // Start Word and open the document
                string strTempFilename = System.IO.Path.GetTempFileName();

                // GetTempFileName creates an empty file. Word's PDF export writes over it, and it
                // is deleted once EncryptPdf returns, or when Word fails.
                word._Application oWord;
                word._Document oDoc;
                // Missing.Value fills every optional COM argument, which these interop methods
                // take by reference.
                object oMissing = System.Reflection.Missing.Value;

                //Start Word.
                oWord = new word.Application();

                // Held in an object so it can be passed by reference to Close and Quit.
                object doNotSaveChanges = word.WdSaveOptions.wdDoNotSaveChanges;

                try
                {
                    oDoc = oWord.Documents.Open(txtFilename.Text ,
                                     ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                     ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                     ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                     ref oMissing, ref oMissing, ref oMissing);

                    Object outputFile = strTempFilename;
                    Object fileFormat = word.WdSaveFormat.wdFormatPDF;
                    Object objEncrypt = strRandom;
                    Object objLockComments = false;

                    // SaveAs is positional: output path, format, lock-comments flag, then the
                    // password, followed by omitted arguments.
                    oDoc.SaveAs(ref outputFile, ref fileFormat, ref objLockComments,
                        ref objEncrypt, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing);

                    //Close Word.
                    // Closed without saving so the source document is not written. The document is
                    // closed before Word quits.
                    oDoc.Close(ref doNotSaveChanges, ref oMissing, ref oMissing);
                }
                catch
                {
                    // Opening, exporting or closing failed: Word is quit and the temporary file
                    // deleted before the error is shown.
                    oWord.Quit(ref doNotSaveChanges, ref oMissing, ref oMissing);
                    File.Delete(strTempFilename);
                    // Rethrown so the outer catch shows the message and the Save ends without
                    // encrypting.
                    throw;
                }

                doNotSaveChanges = word.WdSaveOptions.wdDoNotSaveChanges;
                oWord.Quit(ref doNotSaveChanges, ref oMissing, ref oMissing);


                // Runs only after Word has quit, so the temporary PDF is complete. EncryptPdf
                // shows its own errors without throwing; the password is shown only when it
                // succeeded.
                bool bEncrypted = EncryptPdf(strTempFilename, txtSaveAs.Text, strRandom);

                File.Delete(strTempFilename);

                if (bEncrypted == false)
                {
                    return;
                }

                // Open the Passwords form
                frmPasswords frmPassword = new frmPasswords();

                // Set before ShowDialog because the form's Load handler reads it to fill its
                // boxes.
                frmPassword.strPassword = strRandom;

                // Clipboard.SetText rejects an empty string; strRandom is non-empty here since
                // both password paths refuse empty results.
                Clipboard.SetText(strRandom);

                // Modal, so the Save handler returns only after the password window is closed.
                frmPassword.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Pick an unbiased random index from 0 up to (but not including) iMax
        /// </summary>
        private static int GetRandomIndex(RandomNumberGenerator oRandom, int iMax)
        {
            // Draws four random bytes as an unsigned value and redraws the top remainder of the
            // range so every index is equally likely; iMax must be above zero or the modulo
            // divides by zero.
            byte[] bytes = new byte[4];
            // Largest multiple of iMax within uint: for iMax 10, uint.MaxValue 4294967295 leaves
            // remainder 5, so uLimit is 4294967290 and the six values from there up are redrawn.
            uint uLimit = uint.MaxValue - (uint.MaxValue % (uint)iMax);
            uint uValue;

            do
            {
                oRandom.GetBytes(bytes);
                uValue = BitConverter.ToUInt32(bytes, 0);
            }
            while (uValue >= uLimit);

            // Below uLimit each remainder occurs exactly uLimit / iMax times, 429496729 times for
            // iMax 10.
            return (int)(uValue % (uint)iMax);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void frmRandom_Load(object sender, EventArgs e)
        {
            // Initial load of the cached settings; the Save handler and the settings menu read
            // them again.
            strCharacters = Properties.Settings.Default.AllowedCharacters;
            iPasswordLength = Properties.Settings.Default.PasswordLength;

            ToolTip oTT = new ToolTip();
            oTT.SetToolTip(btnBrowse, "Browse for input file");
            oTT.SetToolTip(btnSaveAs, "Browse for output file");
            oTT.SetToolTip(btnGenerate, "Save password protected PDF");
            oTT.SetToolTip(btnExit, "Exit from this program");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Set the title on the dialog
                fdgBrowse.Title = "Please select a Word document";

                // Get the special folder path for the current user - "My Documents"
                fdgBrowse.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                // Open the standard File Dialog
                if (fdgBrowse.ShowDialog() == DialogResult.OK)
                {
                    txtFilename.Text = fdgBrowse.FileName;

                    FileInfo oFI = new FileInfo(fdgBrowse.FileName);

                    // Suggests an output beside the input with the extension swapped: report.docx
                    // becomes report.pdf in the same folder; the Save As button can override it.
                    txtSaveAs.Text = Path.Combine(oFI.DirectoryName, Path.ChangeExtension(oFI.Name, ".pdf"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // Set the title on the dialog
                fdgSaveAs.Title = "Save as Encrypted PDF";

                // Get the special folder path for the current user - "My Documents"
                fdgSaveAs.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                // Open the standard File Dialog
                if (fdgSaveAs.ShowDialog() == DialogResult.OK)
                {
                    // Replaces the suggested output path; the filter and DefaultExt steer the name
                    // toward .pdf.
                    txtSaveAs.Text = fdgSaveAs.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Encrypt a PDF Document
        /// </summary>
        /// <param name="sInFilePath"></param>
        /// <param name="sOutFilePath"></param>
        /// <param name="sPassword"></param>
        /// <returns>False when an error stopped the encryption; the error has been shown</returns>
        public bool EncryptPdf(string sInFilePath, string sOutFilePath, string sPassword)
        {
            // Declared before the try so the finally block can release whichever of them was
            // opened.
            FileStream fsOutFile = null;
            PdfReader oPDFReader = null;

            try
            {
                // FileMode.Create makes or truncates the output before the input PDF is read.
                fsOutFile = new FileStream(sOutFilePath, FileMode.Create);

                oPDFReader = new PdfReader(sInFilePath);

                // A4 and the margins are only the starting size; pages are drawn through direct
                // content at absolute positions, and each page gets its own size below.
                Document oPDFDoc = new Document(PageSize.A4, 25, 25, 30, 30);

                // SetEncryption comes before Open, as iTextSharp requires; true selects 128-bit
                // strength, the same password serves as user and owner password, and AllowCopy is
                // the only permission granted.
                PdfWriter oPDFWriter = PdfWriter.GetInstance(oPDFDoc, fsOutFile);

                // Users will need this password to open the PDF
                oPDFWriter.SetEncryption(true, sPassword, sPassword, PdfWriter.AllowCopy);


                // Open Document
                oPDFDoc.Open();

                oPDFDoc.SetPageSize(PageSize.Ledger.Rotate());

                PdfContentByte oPDFContent = oPDFWriter.DirectContent;

                int iNumberOfPages = oPDFReader.NumberOfPages;

                // iTextSharp numbers pages from 1, so i is incremented first: three pages give i =
                // 1, 2, 3.
                for (int i = 0; i < iNumberOfPages;)
                {
                    ++i;

                    // The size is set before NewPage because it applies to the page that NewPage
                    // begins.
                    oPDFDoc.SetPageSize(oPDFReader.GetPageSizeWithRotation(i));

                    oPDFDoc.NewPage();

                    PdfImportedPage _oPDFPage = oPDFWriter.GetImportedPage(oPDFReader, i);

                    int _iRotate = oPDFReader.GetPageRotation(i);

                    // For 90 or 270 the matrix maps each point (x, y) to (y, h - x), a quarter
                    // turn shifted up by h, the rotated height.
                    if ((_iRotate == 90) | (_iRotate == 270))
                    {
                        // Example: a 612 by 792 page with rotation 90 has a rotated size of 792 by
                        // 612, so h is 612 and its point (612, 0) lands at (0, 0).
                        oPDFContent.AddTemplate(_oPDFPage, 0, -1f, 1f, 0, 0, oPDFReader.GetPageSizeWithRotation(i).Height);
                    }
                    else
                    {
                        // Other rotations are copied with the identity matrix at the origin.
                        oPDFContent.AddTemplate(_oPDFPage, 1f, 0, 0, 1f, 0, 0);
                    }
                }


                // Close top level objects
                oPDFDoc.Close();

                oPDFReader.Close();

                // True only after the whole document is written and closed.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                // The error is already shown, so callers only check the result.
                return false;
            }
            finally
            {
                // Releases both files also when an error stopped the copy part way.
                oPDFReader?.Close();
                fsOutFile?.Dispose();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmAbout frmAbout = new frmAbout();

                frmAbout.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmSettings frmSettings = new frmSettings();

                // ShowDialog blocks, so the settings are reread only after the dialog closes.
                frmSettings.ShowDialog();


                // Have to call these here otherwise they won't be updated
                // following a change in the settings
                strCharacters = Properties.Settings.Default.AllowedCharacters;
                iPasswordLength = Properties.Settings.Default.PasswordLength;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void chkRandom_CheckedChanged(object sender, EventArgs e)
        {
            // The typed-password box and its label show only while random generation is off; the
            // designer starts checked with both hidden.
            txtPassword.Visible = !chkRandom.Checked;
            lblPassword.Visible = !chkRandom.Checked;
        }
    }
}
