/*
 * Prints a ResourceCollection as a text list of each resource's reference name, player name,
 * content and player visibility, either previewed or sent to a chosen printer. Print builds the
 * lines list and attaches the PrintDocument handlers. BeginPrint rewinds PosInLines, and PrintPage
 * draws the next page's worth of lines from that position, requesting another page while any
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataApi.Collections;

namespace SimpleTools
{
    public class ResourcePrinter : IPrinter
    {
        private ResourceCollection _resources;

        public ResourcePrinter(ResourceCollection Resources)
        {
            _resources = Resources;
        }

        #region IPrinter Members

        public IPrinter GetPrinter(object data)
        {
            return new ResourcePrinter((ResourceCollection)data);
        }

        public void Print()
        {
            this.Print(false);
        }

        public void Print(bool Preview)
        {
            PrintDocument pd = new PrintDocument();

            lines = new List<string>();
            lines.Add("Resources List");
            lines.Add("");
            // Each resource yields four consecutive lines with no separator between resources; an
            // empty collection prints just the title, the blank line and the closing rule.
            foreach (DataApi.ResourceDef r in _resources)
            {
                lines.Add("Reference Name:" + r.ReferenceName);
                lines.Add("Player Name:" + r.Name);
                lines.Add("Content: " + r.Content);
                lines.Add("Player Visible? " + (r.PlayerVisible ? "yes" : "no"));
            }
            lines.Add("--------------------------------------");

            // Pages are drawn on demand; doc_PrintPage consumes lines from PosInLines until the
            // page or the list runs out.
            pd.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            pd.BeginPrint += new PrintEventHandler(doc_BeginPrint);

            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.Duplex = Duplex.Simplex; // Not all printers supports this feature. 
            printerSettings.DefaultPageSettings.Landscape = false;

            pd.PrinterSettings = printerSettings;

            // In preview mode no print dialog is shown; the preview window draws the pages by
            // raising the handlers itself.
            if (Preview)
            {
                PrintPreviewDialog preview = new PrintPreviewDialog();
                if (preview.IsDisposed) { preview = new PrintPreviewDialog(); }
                preview.Document = pd;
                preview.ShowDialog();
                preview.Dispose();
            }
            else
            {
                PrintDialog printDlg = new PrintDialog();
                printDlg.PrinterSettings = printerSettings;

                // Only OK sends the job; cancelling leaves nothing printed.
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

                // Row i sits i font heights below the top margin: with Top 100 and height 20, row
                // 3 is at 160.
                float yPos = e.MarginBounds.Top + (i *
                    (SystemFonts.DefaultFont.GetHeight(e.Graphics)));


                // Draws the string on the page
                e.Graphics.DrawString(lines[PosInLines],
                    SystemFonts.DefaultFont, System.Drawing.Brushes.Black,
                    e.MarginBounds.Left, yPos);

                PosInLines++;
                i++;
            }

            // While lines remain, the next PrintPage call picks up at PosInLines, so a 120-line
            // list at 50 lines per page spans pages of 50, 50 and 20.
            if (PosInLines < lines.Count)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }
        /// <summary>
        /// The position persists across pages; BeginPrint resets it.
        /// </summary>
        int PosInLines = 0;
        List<string> lines = new List<string>();

        #endregion
    }
}
