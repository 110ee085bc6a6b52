/*
 * Prints the problems of a ProjectValidator and all its descendant validators as a text list, with
 * a small box beside each problem. Walk flattens the validator tree into the lines list and writes
 * a '*' marker before each problem. Print offers a preview, then asks whether to print and goes
 * through a print dialog. PrintPage consumes lines from the shared PosInLines position and turns
 * each marker into a box on the row of the text that follows it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataApi.Collections;
using DataApi;
using SimpleTools.Validators;

namespace SimpleTools
{
    public class IssuesPrinter : IPrinter
    {
        private ProjectValidator _pv;

        public IssuesPrinter(ProjectValidator Validator)
        {
            _pv = Validator;
        }

        #region IPrinter Members

        public IPrinter GetPrinter(object data)
        {
            return new IssuesPrinter((ProjectValidator)data);
        }

        public void Print()
        {
            this.Print(false);
        }

        /// <summary>
        /// Depth-first: a validator's own problems come before its children's, recursively. Each
        /// problem adds seven lines, beginning with the '*' marker and ending with a blank line.
        /// </summary>
        private void Walk(IValidator v)
        {
            foreach (Problem problem in v.Problems)
            {
                lines.Add("*");
                lines.Add("Message: " + problem.Message);
                lines.Add("Severity: " + problem.Severity.ToString());
                lines.Add("ID:" + problem.ID);
                lines.Add("Name: " + problem.Name);
                lines.Add("Category: " + problem.Category);
                lines.Add("");
            }
            foreach (IValidator child in v.Children)
            {
                Walk(child);
            }
        }

        public void Print(bool Preview)
        {
            PrintDocument pd = new PrintDocument();

            lines = new List<string>();
            PosInLines = 0;
            lines.Add("Issues List");
            lines.Add("");
            Walk(_pv);

            pd.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            pd.BeginPrint += new PrintEventHandler(doc_BeginPrint);

            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.Duplex = Duplex.Simplex; // Not all printers supports this feature. 
            printerSettings.DefaultPageSettings.Landscape = false;

            pd.PrinterSettings = printerSettings;

            if (Preview)
            {
                PrintPreviewDialog preview = new PrintPreviewDialog();
                if (preview.IsDisposed) { preview = new PrintPreviewDialog(); }
                preview.Document = pd;
                preview.ShowDialog();
                preview.Dispose();
            }

            // The Print? prompt appears whether or not a preview was shown, so closing the preview
            // still leads to this question.
            if (MessageBox.Show("Print?", "Print Results", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                PrintDialog printDlg = new PrintDialog();
                printDlg.PrinterSettings = printerSettings;

                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    // Get the Printer settings from the PrintDlg.
                    pd.PrinterSettings = printDlg.PrinterSettings;
                    // Rewinds the shared position again before the real print, so the printer
                    // starts from the first line even after the preview consumed the list.
                    PosInLines = 0;
                    // Mono's preview leaves its own controller on the document, which prints nothing
                    pd.PrintController = new StandardPrintController();
                    pd.Print();
                }
            }
        }

        /// <summary>
        /// Resets the read position, so printing from the preview window starts from the first
        /// line too.
        /// </summary>
        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            PosInLines = 0;
        }

        void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            float linesPerPage = 0;

            // Caculate the number of lines per page
            linesPerPage = e.MarginBounds.Height /
                (SystemFonts.DefaultFont.GetHeight(e.Graphics));

            int i = 0;

            while (i < linesPerPage &&
                PosInLines < lines.Count)
            {

                float yPos = e.MarginBounds.Top + (i *
                    (SystemFonts.DefaultFont.GetHeight(e.Graphics)));

                // The marker takes no row of its own. Its box is drawn at this row, then the
                // position moves on, and the Message line that Walk always writes after a '*' goes
                // on the same row. The box is 25 units wide and text is shifted 30 units right to
                // clear it. At 2.5 font heights tall, it spans the Message and Severity rows and
                // half of the ID row.
                if (lines[PosInLines] == "*")
                {
                    e.Graphics.DrawRectangle(Pens.Black, e.MarginBounds.Left, yPos, 25f, SystemFonts.DefaultFont.GetHeight(e.Graphics) * 2.5f);
                    PosInLines++;
                }

                // Draws the string on the page
                e.Graphics.DrawString(lines[PosInLines],
                    SystemFonts.DefaultFont, System.Drawing.Brushes.Black,
                    e.MarginBounds.Left + 30, yPos);

                PosInLines++;
                i++;
            }

            // A true value makes PrintDocument request another page, which resumes at PosInLines.
            if (PosInLines < lines.Count)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }
        int PosInLines = 0;
        List<string> lines = new List<string>();

        #endregion
    }
}
