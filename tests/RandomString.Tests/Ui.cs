using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RandomString.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: clicks, and a timer that answers each
    /// modal dialog or message box as it opens.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripItem MenuItem(Form form, string name)
        {
            return ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[name];
        }

        /// <summary>Presses the dialog's button that reads text (ignoring the '&amp;').</summary>
        public static void Press(Form dialog, string text)
        {
            dialog.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>
        /// Runs action while a timer hands each dialog that opens to the next answer, run from the
        /// dialog's own message loop so that the timer can answer any dialog that it opens in
        /// turn. A dialog with no answer left, or still open two seconds after it opened, is
        /// cancelled and marked. Returns the captions of the dialogs, in order, and throws what
        /// an answer threw.
        /// </summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            List<string> lstCaptions = new List<string>();
            Queue<Action<Form>> qAnswers = new Queue<Action<Form>>(answers);
            Dictionary<Form, int> dicTicks = new Dictionary<Form, int>();
            Exception oFailure = null;

            using (Timer oTimer = new Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    foreach (Form oDialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        if (!dicTicks.ContainsKey(oDialog))
                        {
                            dicTicks[oDialog] = 0;
                            lstCaptions.Add(oDialog.Text);
                            if (qAnswers.Count > 0)
                            {
                                Action<Form> answer = qAnswers.Dequeue();
                                oDialog.BeginInvoke((Action)(() =>
                                {
                                    try { answer(oDialog); }
                                    catch (Exception ex) { oFailure = oFailure ?? ex; }
                                }));
                                continue;
                            }
                        }
                        else if (++dicTicks[oDialog] < 20)
                        {
                            continue;
                        }
                        lstCaptions.Add("left open: " + oDialog.Text);
                        oDialog.DialogResult = DialogResult.Cancel;
                    }
                };
                oTimer.Start();
                action();
                oTimer.Stop();
            }

            if (oFailure != null)
                ExceptionDispatchInfo.Capture(oFailure).Throw();
            return lstCaptions;
        }

        /// <summary>Writes a .docx holding one paragraph for each string.</summary>
        public static string MakeDocx(string strFolder, params string[] paragraphs)
        {
            string strPath = Path.Combine(strFolder, "Report.docx");
            using (ZipArchive oZip = ZipFile.Open(strPath, ZipArchiveMode.Create))
            using (StreamWriter oWriter = new StreamWriter(oZip.CreateEntry("word/document.xml").Open()))
            {
                oWriter.Write("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>"
                    + string.Concat(paragraphs.Select(p => "<w:p><w:r><w:t>" + p + "</w:t></w:r></w:p>"))
                    + "</w:body></w:document>");
            }
            return strPath;
        }

        /// <summary>The PDF's text as pdftotext reads it with the password, or null when refused.</summary>
        public static string PdfText(string strPath, string strPassword)
        {
            ProcessStartInfo oInfo = new ProcessStartInfo("pdftotext")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            oInfo.Arguments = (strPassword == null ? "" : "-upw \"" + strPassword + "\" ") + "\"" + strPath + "\" -";

            using (Process oProcess = Process.Start(oInfo))
            {
                string strText = oProcess.StandardOutput.ReadToEnd();
                oProcess.WaitForExit();
                return oProcess.ExitCode == 0 ? strText : null;
            }
        }
    }
}
