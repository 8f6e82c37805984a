// Stand-in for Microsoft Word's interop assembly: Word cannot run here (no COM under Mono).
// It holds only the members that frmRandom.btnGenerate_Click calls. Open reads the paragraphs
// of a .docx and SaveAs with wdFormatPDF writes them, one a paragraph, into a PDF. On Windows
// the real Microsoft.Office.Interop.Word assembly takes its place.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatPDF = 17
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public interface _Application
    {
        Documents Documents { get; }

        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface _Document
    {
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks,
            ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);

        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class Application : _Application
    {
        public Documents Documents { get; } = new Documents();

        /// <summary>
        /// Quit does nothing in this stub, while Word's Quit ends the Word application.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        public Document Open(object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new Document((string)FileName);
        }
    }

    public class Document : _Document
    {
        private static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        private readonly List<string> lstParagraphs;

        internal Document(string strFileName)
        {
            try
            {
                // Only a .docx zip is read here; anything else throws IOException, while Word also
                // opens .doc and other formats it knows.
                using (ZipArchive oZip = ZipFile.OpenRead(strFileName))
                using (Stream oStream = oZip.GetEntry("word/document.xml").Open())
                {
                    // Each w:p is a paragraph, its text the w:t runs inside it.
                    lstParagraphs = XDocument.Load(oStream).Descendants(w + "p")
                        .Select(p => string.Concat(p.Descendants(w + "t").Select(t => t.Value)))
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                throw new IOException("Word could not read " + strFileName + ": it is not a .docx document.", ex);
            }
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks,
            ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // Any format other than PDF throws here, while Word's SaveAs writes many formats.
            if (!WdSaveFormat.wdFormatPDF.Equals(FileFormat))
            {
                throw new NotSupportedException("This stand-in for Word saves only as PDF.");
            }

            using (FileStream fsOut = new FileStream((string)FileName, FileMode.Create))
            {
                iTextSharp.text.Document oPdf = new iTextSharp.text.Document(PageSize.A4);
                PdfWriter.GetInstance(oPdf, fsOut);
                oPdf.Open();

                foreach (string strParagraph in lstParagraphs)
                {
                    // Only each paragraph's plain text reaches the PDF, while Word's PDF export
                    // keeps fonts, layout and images.
                    oPdf.Add(new Paragraph(strParagraph));
                }

                oPdf.Close();
            }
        }

        /// <summary>
        /// Close does nothing in this stub, while Word's Close closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}
