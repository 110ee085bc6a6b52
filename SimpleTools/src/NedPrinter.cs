/*
 * Prints a diagram image across as many landscape pages as its width requires. Each page shows the
 * next horizontal slice at full margin height, with a title at the top left and a "Page n of m"
 * footer at the bottom right. Print builds a PrintDocument and shows either a preview or a print
 * dialog, and the document's events then drive the page handler. pageCounter is shared state:
 * BeginPrint and EndPrint reset it, and each PrintPage call uses it to pick the slice and then
 * advances it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools
{
	public class NedPrinter : IPrinter
	{
		Image _data;
		string _name;
		int pageCounter;

		public IPrinter GetPrinter(object data)
		{
			// Casts the data to Image and uses an empty name, so a non-Image argument throws
			// InvalidCastException.
			return new NedPrinter((Image)data, "");
		}

		public NedPrinter(Image data, string Name)
		{
			_data = data;
			_name = Name;
		}

		/// <summary>
		/// Prints the diagram, showing a print dialog first.
		/// </summary>
		public void Print()
		{
			Print(false);
		}

		/// <summary>
		/// Print this bp.
		/// </summary>
		/// <param name="preview">Pop up a print preview dialog.</param>
		public void Print(bool preview)
		{
			PrintDocument nedDoc = new PrintDocument();

			nedDoc.DefaultPageSettings.Landscape = true;
			nedDoc.PrintPage += 
				new PrintPageEventHandler(nedDoc_PrintPage );

			nedDoc.BeginPrint += new PrintEventHandler(nedDoc_BeginPrint);
			nedDoc.EndPrint += new PrintEventHandler(nedDoc_EndPrint);

			nedDoc.DocumentName = "Narrative Event Diagram : " + _name;

			PrinterSettings settings = new PrinterSettings();
			settings.Duplex = Duplex.Simplex;
			settings.DefaultPageSettings.Landscape = true;
			// The preview uses these settings, while a confirmed print dialog replaces them with
			// the user's choice.
			nedDoc.PrinterSettings = settings;


			PrintPreviewDialog pd = new PrintPreviewDialog();
			PrintDialog printDialog = new PrintDialog();

			if(preview)
			{
				if(pd.IsDisposed)
					pd = new PrintPreviewDialog();
				pd.Document =  nedDoc;
				pd.ShowDialog();
				pd.Dispose();
			}
			else
			{
				//Always show the print dialog - no pointing in doing a print preview
				printDialog.PrinterSettings = settings;

				if(printDialog.ShowDialog() == DialogResult.OK)
				{
					nedDoc.PrinterSettings = printDialog.PrinterSettings;
					nedDoc.Print();
				}
			}
		}

		private void nedDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			//Do the printing work here
			Image i = _data;

			int excess;
			long totalPages ;

			Rectangle srcRect;
			string text;
			System.Drawing.SizeF strSize;
			
			// Page count is the image width over the margin width, rounded up. For example, width
			// 2500 and margin 1000 gives 2 with remainder 500, so 3 pages, while any image
			// narrower than the margin gives 0 with a remainder, so 1 page.
			totalPages = Math.DivRem(i.Width, e.MarginBounds.Width, out excess);

			if(excess != 0)
				totalPages++;

			// Integer division happens before the conversion to float. With 2500 and 3 pages,
			// units is 833, so the slices start at 0, 833 and 1666 and, each being 1000 wide,
			// overlap by 167 pixels.
			float units = i.Width / totalPages;


			int start = (int)(pageCounter * units);

			// The source rectangle uses the same numbers as the margin box, so image pixels are
			// drawn one per page unit without scaling.
			srcRect = new Rectangle(start, 0, e.MarginBounds.Width, e.MarginBounds.Height);
			e.Graphics.DrawImage(i, e.MarginBounds, srcRect, GraphicsUnit.Pixel);	
			e.Graphics.DrawString("Narrative Event Diagram: " + _name, System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black,
				new PointF(e.MarginBounds.Left, e.MarginBounds.Top));
			
			//Do the footer
			text = "Page " + (pageCounter+1) + " of " + totalPages;
			strSize = e.Graphics.MeasureString(text, System.Drawing.SystemFonts.DefaultFont);
			e.Graphics.DrawString(text, System.Drawing.SystemFonts.DefaultFont, System.Drawing.Brushes.Black,
				new PointF(e.MarginBounds.Right - strSize.Width, e.MarginBounds.Bottom 
				- strSize.Height));

			// Advances to the next slice. HasMorePages keeps the print events coming until every
			// slice is drawn.
			pageCounter++;
			if(pageCounter < totalPages)
			{
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		}

		private void nedDoc_EndPrint(object sender, PrintEventArgs e)
		{
			pageCounter = 0;
		}

		/// <summary>
		/// pageCounter lives on the instance, so without this reset a second preview or print would
		/// start past the last page.
		/// </summary>
		private void nedDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			pageCounter = 0;
		}

	}
}
