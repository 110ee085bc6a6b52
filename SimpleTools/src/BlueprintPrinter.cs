/*
 * Prints a Blueprint's name, master flag, authors and commentary tags as text lines, either in a
 * print-preview window or after a print dialog. Print builds the lines list and attaches the two
 * PrintDocument handlers to this instance. The dialog or PrintDocument.Print then raises
 * BeginPrint, which rewinds PosInLines, and raises PrintPage once per page; the shared position
 * carries each page over to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataApi.Collections;
using DataApi;

namespace SimpleTools
{
    public class BlueprintPrinter : IPrinter
    {
        /// <summary>
        /// Read on every Print call; a null blueprint makes Print throw a NullReferenceException
        /// when it reads Name.
        /// </summary>
        private Blueprint _bp;

        public BlueprintPrinter(Blueprint Blueprint)
        {
            _bp = Blueprint;
        }

        #region IPrinter Members

        /// <summary>
        /// data must be a Blueprint; any other type throws an InvalidCastException.
        /// </summary>
        public IPrinter GetPrinter(object data)
        {
            return new BlueprintPrinter((Blueprint)data);
        }

        public void Print()
        {
            this.Print(false);
        }

        public void Print(bool Preview)
        {
            PrintDocument pd = new PrintDocument();

            // The list is rebuilt on each call, and BeginPrint starts each print or preview at its
            // first line.
            lines = new List<string>();
            lines.Add("Blueprint info");
            lines.Add("");
            lines.Add("Name: " + _bp.Name);
            lines.Add("Is Master: " + (_bp.Master ? "yes" : "no"));
            lines.Add("Authors:");
            // Each author and each tag gets its own line, indented one space under its heading; an
            // empty collection leaves just the heading.
            foreach (string s in _bp.Authors)
            {
                lines.Add(" " + s);
            }
            lines.Add("Commentary Tags:");
            foreach (string s in _bp.CommentaryTags)
            {
                lines.Add(" " + s);
            }
            lines.Add("--------------------------------------");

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
                // ShowDialog blocks until the preview window is closed; the window renders its
                // pages by raising the same BeginPrint and PrintPage handlers.
                preview.ShowDialog();
                preview.Dispose();
            }
            else
            {
                PrintDialog printDlg = new PrintDialog();
                printDlg.PrinterSettings = printerSettings;

                // Cancelling the dialog returns without printing anything.
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    // Get the Printer settings from the PrintDlg.
                    pd.PrinterSettings = printDlg.PrinterSettings;

                    pd.Print();
                }
            }
        }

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

                // Rows are stacked one font height apart from the top margin: with Top 100 and
                // height 20, row i = 2 is drawn at 140.
                float yPos = e.MarginBounds.Top + (i *
                    (SystemFonts.DefaultFont.GetHeight(e.Graphics)));


                // Draws the string on the page
                e.Graphics.DrawString(lines[PosInLines],
                    SystemFonts.DefaultFont, System.Drawing.Brushes.Black,
                    e.MarginBounds.Left, yPos);

                PosInLines++;
                i++;
            }

            // A true value makes PrintDocument raise PrintPage again, and the next page resumes at
            // PosInLines.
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
