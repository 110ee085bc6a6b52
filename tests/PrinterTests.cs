using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataApi;
using Xunit;

namespace SimpleTools.Tests
{
    /// <summary>
    /// Needs a printer: stubs/printer.sh.
    /// </summary>
    public class PrinterTests
    {
        // Prints the document as the preview window shows it, then again as its print button
        // does, and counts the dark points on the first page of the second print
        static int InkOnReprint(PrintDocument Document)
        {
            Document.PrintController = new PreviewPrintController();
            Document.Print();
            PreviewPrintController controller = new PreviewPrintController();
            Document.PrintController = controller;
            Document.Print();
            Bitmap page = (Bitmap)controller.GetPreviewPageInfo()[0].Image;
            int ink = 0;
            for (int x = 0; x < page.Width; x += 2)
            {
                for (int y = 0; y < page.Height; y += 2)
                {
                    if (page.GetPixel(x, y).GetBrightness() < 0.5) ink++;
                }
            }
            return ink;
        }

        static int InkOnReprintFromPreview(IPrinter Printer)
        {
            int ink = 0;
            Ui.Answering(() => Printer.Print(true),
                f => { ink = InkOnReprint(((PrintPreviewDialog)f).Document); f.Close(); });
            return ink;
        }

        [Fact]
        public void PrintingFromThePreviewPrintsTheLinesAgain()
        {
            Blueprint bp = new Blueprint("Intake");
            bp.Resources.AddResource("letter");

            Assert.NotEqual(0, InkOnReprintFromPreview(new BlueprintPrinter(bp)));
            Assert.NotEqual(0, InkOnReprintFromPreview(new ResourcePrinter(bp.Resources)));
        }
    }
}
