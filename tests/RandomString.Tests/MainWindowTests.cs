/*
 * Drives frmRandom as a user would, through the Ui helpers: each test gets a fresh temporary
 * folder and a shown window, fills its boxes, clicks its buttons and answers the dialogs that
 * open, then checks the dialog captions, the PDF's text read by pdftotext, the clipboard and the
 * stored settings. Tests of the program's start close the test's window and run Program.Main by
 * reflection inside RunProgram. The settings class lives in the program's assembly, so it is
 * reached by reflection, and the settings test restores the original values in its finally block
 * because Save writes them to the user's configuration.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace RandomString.Tests
{
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes into its own random
        /// folder, which Dispose deletes with everything in it.
        /// </summary>
        private readonly string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly frmRandom oForm = new frmRandom();
        /// <summary>
        /// The documents folder: a file placed here is found by a bare name only when a file dialog
        /// starts in this folder.
        /// </summary>
        private static readonly string strHome = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public MainWindowTests()
        {
            Directory.CreateDirectory(strFolder);
            // Button.PerformClick raises Click only when the button can be selected, which needs
            // the form to be visible.
            oForm.Show();
        }

        public void Dispose()
        {
            oForm.Dispose();
            Directory.Delete(strFolder, true);
        }

        private static ApplicationSettingsBase Settings
        {
            // Default is a static property, hence the null target; it is the same instance the
            // program reads, so values set here are what the form uses.
            get { return (ApplicationSettingsBase)typeof(frmRandom).Assembly.GetType("RandomString.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        private TextBox Text(string strName)
        {
            // Controls.Find searches nested containers too, and Single throws unless exactly one
            // control has the name.
            return Ui.Find<TextBox>(oForm, strName);
        }

        /// <summary>Fills both paths and clicks Save, answering each dialog in turn.</summary>
        private string[] Save(string strFilename, string strSaveAs, params Action<Form>[] answers)
        {
            Text("txtFilename").Text = strFilename;
            Text("txtSaveAs").Text = strSaveAs;
            // The captions come back as an array so that tests can compare them with an expected
            // array in one Assert.Equal.
            return Ui.Answering(Ui.Find<Button>(oForm, "btnGenerate").PerformClick, answers).ToArray();
        }

        /// <summary>Answers Password Details with Ok, keeping the Home, Away and Full passwords.</summary>
        private static Action<Form> ReadPasswords(string[] passwords)
        {
            return d =>
            {
                passwords[0] = Ui.Find<TextBox>(d, "txtHomePassword").Text;
                passwords[1] = Ui.Find<TextBox>(d, "txtAwayPassword").Text;
                passwords[2] = Ui.Find<TextBox>(d, "txtFullPassword").Text;
                // Pressing Ok closes the modal dialog, which lets the Generate click return.
                Ui.Press(d, "Ok");
            };
        }

        /// <summary>
        /// Runs the program as it starts and hands its main window to whileRunning, which ends
        /// it. Throws what whileRunning threw, and fails when the program is still running after
        /// ten seconds (it is then closed).
        /// </summary>
        private static void RunProgram(Action<Form> whileRunning)
        {
            // An exception thrown inside the Tick handler would surface inside Main's message
            // loop, so it is kept here and rethrown once Main has returned.
            Exception oFailure = null;
            int iTicks = 0;
            using (Timer oTimer = new Timer { Interval = 200 })
            {
                oTimer.Tick += (s, e) =>
                {
                    // Ticks that come before Main has opened its window are skipped without being
                    // counted.
                    Form oMain = Application.OpenForms.OfType<frmRandom>().FirstOrDefault();
                    if (oMain == null)
                        return;
                    // whileRunning runs only on the first counted tick; at 200 ms per tick, tick
                    // 50 comes about 9.8 seconds after it.
                    if (++iTicks == 1)
                    {
                        try { whileRunning(oMain); }
                        catch (Exception ex) { oFailure = ex; oMain.Close(); }
                    }
                    else if (iTicks == 50)
                    {
                        // Closing the main window ends Application.Run, so Main returns, and
                        // because iTicks is then 50 the assertion below fails.
                        oMain.Close();
                    }
                };
                oTimer.Start();
                // Program and its Main are not public, hence the NonPublic lookup; Invoke blocks
                // until Application.Run returns, and the timer keeps ticking on that loop
                // meanwhile.
                typeof(frmRandom).Assembly.GetType("RandomString.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }

            if (oFailure != null)
                ExceptionDispatchInfo.Capture(oFailure).Throw();
            Assert.True(iTicks < 50, "the program did not end");
        }

        private static string ToolTipOf(Control oControl)
        {
            // Looks for a ToolTip among the targets of the handlers on the control's events, which
            // are keyed by Control's static object fields, and returns that ToolTip's text for the
            // control, or null when none is found.
            EventHandlerList oEvents = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oControl);
            return typeof(Control).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(object))
                .SelectMany(f => oEvents[f.GetValue(null)]?.GetInvocationList() ?? new Delegate[0])
                .Select(d => d.Target).OfType<ToolTip>()
                .Select(t => t.GetToolTip(oControl)).FirstOrDefault();
        }

        [Fact]
        public void Start_OpensTheMainWindowWithMenuPictureIconAndTooltips()
        {
            // Closing the test's window removes it from OpenForms, so the only frmRandom that
            // RunProgram finds is the one Main opens.
            oForm.Close();
            RunProgram(oMain =>
            {
                Assert.Equal("Convert and Encrypt Documents", oMain.Text);
                Assert.NotNull(oMain.Icon);
                Assert.NotNull(Ui.Find<PictureBox>(oMain, "pbQuincunx").BackgroundImage);
                Assert.Equal("&Settings", Ui.MenuItem(oMain, "settingsToolStripMenuItem").Text);
                Assert.Equal("Save password protected PDF", ToolTipOf(Ui.Find<Button>(oMain, "btnGenerate")));
                Assert.Equal("Browse for input file", ToolTipOf(Ui.Find<Button>(oMain, "btnBrowse")));
                // Closing here ends Main well before the ten second limit.
                oMain.Close();
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Exit_ButtonAndMenuEndTheProgram(bool bMenu)
        {
            oForm.Close();
            RunProgram(oMain =>
            {
                // Either path must end Application.Run by itself; otherwise RunProgram closes the
                // window after about ten seconds and fails.
                if (bMenu)
                    Ui.MenuItem(oMain, "exitToolStripMenuItem").PerformClick();
                else
                    Ui.Find<Button>(oMain, "btnExit").PerformClick();
            });
        }

        [Fact]
        public void Save_WithGeneratedPassword_EncryptsTheDocumentAndShowsThePasswordHalves()
        {
            string strDocx = Ui.MakeDocx(strFolder, "First paragraph", "Second paragraph");
            string strPdf = Path.Combine(strFolder, "Report.pdf");
            // A snapshot of the temporary .tmp files, compared at the end to show that the save
            // left none behind.
            string[] tmpBefore = Directory.GetFiles(Path.GetTempPath(), "*.tmp");
            string[] passwords = new string[3];

            // Only the Password Details dialog is expected; any other dialog would add its
            // caption.
            Assert.Equal(new[] { "Password Details" }, Save(strDocx, strPdf, ReadPasswords(passwords)));

            string strFull = passwords[2];
            Assert.Equal((int)Settings["PasswordLength"], strFull.Length);
            Assert.All(strFull, c => Assert.Contains(c, (string)Settings["AllowedCharacters"]));
            // The home half is the first Length / 2 characters: for a length of 16 both halves are
            // 8 characters, for 15 the home part is 7 and the away part 8.
            Assert.Equal(strFull.Substring(0, strFull.Length / 2), passwords[0]);
            Assert.Equal(strFull, passwords[0] + passwords[1]);
            Assert.Equal(strFull, Clipboard.GetText());
            // pdftotext exits with an error without the password, and PdfText turns that into
            // null.
            Assert.Null(Ui.PdfText(strPdf, null));
            // Each paragraph comes out as its own line; Trim drops the line and page breaks that
            // pdftotext adds at the end.
            Assert.Equal("First paragraph\nSecond paragraph", Ui.PdfText(strPdf, strFull).Trim());
            Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "*.tmp").Except(tmpBefore));
        }

        [Fact]
        public void Save_WithTypedPassword_EncryptsWithIt()
        {
            CheckBox chkRandom = Ui.Find<CheckBox>(oForm, "chkRandom");
            chkRandom.Checked = false;
            // Unchecking Random must show both the password box and its label.
            Assert.True(Text("txtPassword").Visible && Ui.Find<Label>(oForm, "lblPassword").Visible);
            Text("txtPassword").Text = "typed secret";
            string[] passwords = new string[3];

            Save(Ui.MakeDocx(strFolder, "Typed"), Path.Combine(strFolder, "Typed.pdf"), ReadPasswords(passwords));

            Assert.Equal("typed secret", passwords[2]);
            Assert.Equal("Typed", Ui.PdfText(Path.Combine(strFolder, "Typed.pdf"), "typed secret").Trim());
        }

        [Fact]
        public void Save_Checks_ShowTheirMessageAndWriteNothing()
        {
            string strDocx = Ui.MakeDocx(strFolder, "Checked");
            string strPdf = Path.Combine(strFolder, "Checked.pdf");
            string strDoc = Path.Combine(strFolder, "Binary.doc");
            // A file that is not a .docx, to reach the conversion failure below.
            File.WriteAllBytes(strDoc, new byte[] { 0xD0, 0xCF, 0x11, 0xE0 });
            Action<Form> ok = d => Ui.Press(d, "OK");

            // A blank input path, a whitespace-only save path and a missing input file each stop
            // the save with their own message.
            Assert.Equal(new[] { "No File Selected" }, Save("", strPdf, ok));
            Assert.Equal(new[] { "No Save File Selected" }, Save(strDocx, " ", ok));
            Assert.Equal(new[] { "File Not Found" }, Save(strDocx + ".missing", strPdf, ok));
            string[] tmpBefore = Directory.GetFiles(Path.GetTempPath(), "*.tmp");
            // The conversion failure shows a message box with an empty caption and must leave no
            // new .tmp file behind.
            Assert.Equal(new[] { "" }, Save(strDoc, strPdf, ok));
            Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "*.tmp").Except(tmpBefore));
            Ui.Find<CheckBox>(oForm, "chkRandom").Checked = false;
            // Random unchecked with the password box still empty.
            Assert.Equal(new[] { "Password Not Entered" }, Save(strDocx, strPdf, ok));
            // None of the checks above may have written the PDF.
            Assert.False(File.Exists(strPdf));

            File.WriteAllText(strPdf, "old");
            Text("txtPassword").Text = "pw";
            // Answering No must keep the existing file untouched.
            Assert.Equal(new[] { "File Already Exists" }, Save(strDocx, strPdf, d => Ui.Press(d, "No")));
            Assert.Equal("old", File.ReadAllText(strPdf));
            // Answering Yes overwrites it, and the Password Details dialog follows.
            Assert.Equal(new[] { "File Already Exists", "Password Details" }, Save(strDocx, strPdf, d => Ui.Press(d, "Yes"), d => Ui.Press(d, "Ok")));
            Assert.Equal("Checked", Ui.PdfText(strPdf, "pw").Trim());
        }

        [Fact]
        public void SettingsMenu_OkStoresTheValuesAndCancelKeepsThem()
        {
            // The original values are kept so that the finally block can restore them for later
            // tests and runs.
            string strCharacters = (string)Settings["AllowedCharacters"];
            int iLength = (int)Settings["PasswordLength"];
            ToolStripItem oMenu = Ui.MenuItem(oForm, "settingsToolStripMenuItem");
            try
            {
                // The dialog must show the stored values before they are changed to ABC and 10 and
                // kept with Ok.
                Ui.Answering(oMenu.PerformClick, d =>
                {
                    Assert.Equal(strCharacters, Ui.Find<TextBox>(d, "txtAllowedCharacters").Text);
                    Assert.Equal(iLength, Ui.Find<NumericUpDown>(d, "nudPasswordLength").Value);
                    Ui.Find<TextBox>(d, "txtAllowedCharacters").Text = "ABC";
                    Ui.Find<NumericUpDown>(d, "nudPasswordLength").Value = 10;
                    Ui.Press(d, "Ok");
                });
                // Cancel must discard XYZ, so the next generated password still uses ABC.
                Ui.Answering(oMenu.PerformClick, d =>
                {
                    Ui.Find<TextBox>(d, "txtAllowedCharacters").Text = "XYZ";
                    Ui.Press(d, "Cancel");
                });
                string[] passwords = new string[3];
                Save(Ui.MakeDocx(strFolder, "Settings"), Path.Combine(strFolder, "Settings.pdf"), ReadPasswords(passwords));

                // Ten characters, each drawn from the ABC set that Ok stored.
                Assert.Matches("^[ABC]{10}$", passwords[2]);
                // A new instance reads what was saved, as the program does after a restart
                ApplicationSettingsBase oRestarted = (ApplicationSettingsBase)Activator.CreateInstance(Settings.GetType(), true);
                Assert.Equal("ABC", oRestarted["AllowedCharacters"]);
                Assert.Equal(10, oRestarted["PasswordLength"]);
            }
            finally
            {
                Settings["AllowedCharacters"] = strCharacters;
                Settings["PasswordLength"] = iLength;
                // Save writes the restored values back to the user's configuration.
                Settings.Save();
            }
        }

        [Fact]
        public void AboutMenu_ShowsNameAndVersionAndCloses()
        {
            string strProduct = null, strVersion = null;

            Assert.Equal(new[] { "About" }, Ui.Answering(Ui.MenuItem(oForm, "aboutToolStripMenuItem").PerformClick, d =>
            {
                strProduct = Ui.Find<Label>(d, "lblProduct").Text;
                strVersion = Ui.Find<Label>(d, "lblVersion").Text;
                Ui.Press(d, "Ok");
            }));

            // The product label shows the assembly's name.
            Assert.Equal("RandomString", strProduct);
            Assert.Equal("Version " + typeof(frmRandom).Assembly.GetName().Version, strVersion);
        }

        /// <summary>
        /// Answers a file dialog by typing each name in turn as the file name and pressing
        /// strButton after each: a folder's path opens that folder.
        /// </summary>
        private static Action<Form> Pick(string strButton, params string[] names)
        {
            return d =>
            {
                foreach (string strName in names)
                {
                    // The file name box is the dialog's single editable drop-down combo box;
                    // Single throws if there is none or more than one.
                    d.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strName;
                    Ui.Press(d, strButton);
                }
            };
        }

        /// <summary>
        /// Picks Report.docx through Browse, going into strFolder first, so that the file dialogs
        /// remember that folder as the last one.
        /// </summary>
        private void BrowseElsewhere()
        {
            // No paragraphs are given, so Report.docx has an empty body; only its name is needed.
            Ui.MakeDocx(strFolder);
            // Typing the folder's path and pressing Open enters the folder, and the second name
            // then opens Report.docx from it.
            Assert.Equal(new[] { "Please select a Word document" }, Ui.Answering(Ui.Find<Button>(oForm, "btnBrowse").PerformClick, Pick("Open", strFolder, "Report.docx")));
        }

        /// <summary>Types a bare name into the dialog of a new window's button; returns its two paths.</summary>
        private static string[] InNewWindow(string strButton, string strBareName, string strAccept)
        {
            using (frmRandom oNew = new frmRandom())
            {
                oNew.Show();
                // A fresh window's dialog is used, so any folder it starts in comes from the
                // dialog, not from this window.
                Ui.Answering(Ui.Find<Button>(oNew, strButton).PerformClick, Pick(strAccept, strBareName));
                // Returns the input path first and the save path second.
                return new[] { Ui.Find<TextBox>(oNew, "txtFilename").Text, Ui.Find<TextBox>(oNew, "txtSaveAs").Text };
            }
        }

        [Fact]
        public void Browse_OpensInDocumentsAndFillsBothPaths()
        {
            // A unique name keeps the test from touching any existing file in the user's documents
            // folder; finally deletes it again.
            string strName = "RandomString-" + Guid.NewGuid().ToString("N");
            string strDocx = Path.Combine(strHome, strName + ".docx");
            File.WriteAllText(strDocx, "");
            try
            {
                BrowseElsewhere();
                // Browse fills the save path from the input path, changing only .docx to .pdf.
                Assert.Equal(Path.Combine(strFolder, "Report.docx"), Text("txtFilename").Text);
                Assert.Equal(Path.Combine(strFolder, "Report.pdf"), Text("txtSaveAs").Text);

                // The bare name is found only when the dialog opens in the documents folder
                Assert.Equal(new[] { strDocx, Path.Combine(strHome, strName + ".pdf") }, InNewWindow("btnBrowse", strName + ".docx", "Open"));
            }
            finally
            {
                File.Delete(strDocx);
            }
        }

        [Fact]
        public void SaveAs_OpensInDocumentsAndEndsABareNameWithPdf()
        {
            string strName = "RandomString-" + Guid.NewGuid().ToString("N");
            string strGiven = Path.Combine(strFolder, "Given.pdf");

            Assert.Equal(new[] { "Save as Encrypted PDF" }, Ui.Answering(Ui.Find<Button>(oForm, "btnSaveAs").PerformClick, Pick("Save", strGiven)));
            Assert.Equal(strGiven, Text("txtSaveAs").Text);

            BrowseElsewhere();
            // A bare name with no extension is saved in the documents folder with .pdf added.
            Assert.Equal(Path.Combine(strHome, strName + ".pdf"), InNewWindow("btnSaveAs", strName, "Save")[1]);
        }

        [Fact]
        public void EncryptPdf_KeepsARotatedPageItsRotatedSize()
        {
            string strIn = Path.Combine(strFolder, "Rotated.pdf");
            string strOut = Path.Combine(strFolder, "Encrypted.pdf");
            using (FileStream fsIn = new FileStream(strIn, FileMode.Create))
            {
                // Letter is 612 by 792 points; Rotate makes the page 792 wide and 612 high.
                Document oDoc = new Document(PageSize.Letter.Rotate());
                PdfWriter.GetInstance(oDoc, fsIn);
                oDoc.Open();
                oDoc.Add(new Paragraph("Rotated"));
                oDoc.Close();
            }

            // EncryptPdf is called directly, with no dialogs, on a PDF made here.
            oForm.EncryptPdf(strIn, strOut, "pw");

            PdfReader oReader = new PdfReader(strOut, System.Text.Encoding.ASCII.GetBytes("pw"));
            Assert.True(oReader.IsEncrypted());
            // Width 792 and height 612 show that the encrypted copy keeps the landscape page; a
            // page copied upright would swap them.
            Assert.Equal(792, oReader.GetPageSizeWithRotation(1).Width);
            Assert.Equal(612, oReader.GetPageSizeWithRotation(1).Height);
            Assert.Equal("Rotated", Ui.PdfText(strOut, "pw").Trim());
            oReader.Close();
        }
    }
}
