/*
 * Prints a portrait text listing of variables as "name :value" lines under a heading, ending with
 * a dashed rule. Print builds the lines list and shows either a preview or a print dialog. The
 * document's BeginPrint resets PosInLines, and each PrintPage call draws the lines that fit in the
 * margin height, continuing from where the previous page stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataApi.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using DataApi;

namespace SimpleTools
{
	public class VariablePrinter: IPrinter
	{
		VariableCollection _vars;
		int PosInLines;
		List<string> lines = new List<string>();

		public VariablePrinter(VariableCollection Vars)
		{
			_vars = Vars;
		}

		/// <summary>
		/// Returns null whatever data is passed, so a printer for variables comes only from the
		/// constructor.
		/// </summary>
		public IPrinter GetPrinter(object data)
		{
			return null;
		}

		public void Print()
		{
			Print(false);
		}

		public void Print(bool Preview)
		{
			PrintDocument doc = new PrintDocument();
			// A fresh list on each call keeps lines from an earlier print out of this one.
			lines = new List<string>();

			lines.Add("Variable List");
			lines.Add("");
			foreach(VariableDef var in _vars)
			{
				// Lines follow the collection's enumeration order, since no sorting is done here.
				lines.Add(var.Name + " :" + var.Value);
			}
			lines.Add("--------------------------------------");

			doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
			doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);


			PrinterSettings settings = new PrinterSettings();
			settings.Duplex = Duplex.Simplex;
			settings.DefaultPageSettings.Landscape = false;
			doc.PrinterSettings = settings;

			PrintPreviewDialog pd = new PrintPreviewDialog();

			if(Preview)
			{
				if(pd.IsDisposed)
					pd = new PrintPreviewDialog();
				pd.Document =  doc;
				pd.ShowDialog();
				pd.Dispose();
			}
			else
			{
				PrintDialog printDialog = new PrintDialog();
				//Always show the print dialog - no pointing in doing a print preview
				printDialog.PrinterSettings = settings;

				if(printDialog.ShowDialog() == DialogResult.OK)
				{
					doc.PrinterSettings = printDialog.PrinterSettings;
					doc.Print();
				}
			}
		}

		private void doc_BeginPrint(object sender, PrintEventArgs e)
		{
			// Without this reset, a second preview or print on the same instance would find
			// PosInLines at the end and draw nothing.
			PosInLines = 0;
		}

		private void doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			float nLinesPerPage = 0;
			int i=0;
			float yPos;

			// A margin height of 900 and a font height of 13 give about 69.2, so the loop draws up
			// to 70 lines per page.
			nLinesPerPage = e.MarginBounds.Height / SystemFonts.DefaultFont.GetHeight(e.Graphics);

			for (; (i < nLinesPerPage && PosInLines<lines.Count); i++)
			{
				yPos = e.MarginBounds.Top + (i * SystemFonts.DefaultFont.GetHeight(e.Graphics));
				e.Graphics.DrawString(lines[PosInLines], SystemFonts.DefaultFont, Brushes.Black, 
					e.MarginBounds.Left, yPos);

				PosInLines++;
			}

			// While lines remain, another page is requested, and drawing resumes at PosInLines.
			if (PosInLines < lines.Count)
			{
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		}
	}
}
