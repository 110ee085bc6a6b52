/*
 * Prints a portrait text listing of roles, one block per role showing its name, its name and
 * address variables, the shared flag and any properties. Print flattens the roles into the lines
 * list and shows either a preview or a print dialog. BeginPrint resets PosInLines, and each
 * PrintPage call draws the lines that fit in the margin height, starting from that position and
 * asking for another page while lines remain.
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
	public class RolePrinter :IPrinter
	{
		RoleCollection _roles;
		int PosInLines;
		List<string> lines = new List<string>();

		public RolePrinter(RoleCollection roles)
		{
			_roles = roles;
		}
		/// <summary>
		/// Casts the data to RoleCollection, so any other type throws InvalidCastException.
		/// </summary>
		public IPrinter GetPrinter(object data)
		{
			return new RolePrinter((RoleCollection)data);
		}


		public void Print()
		{
			Print(false);
		}

		public void Print(bool Preview)
		{
			PrintDocument doc = new PrintDocument();
			// The list is rebuilt on every call, so repeated prints do not accumulate old lines.
			lines = new List<string>();

			foreach(RoleDef role in _roles)
			{
				lines.Add("**Role**");
				lines.Add("");
				lines.Add("Role Name: " + role.Name);
				lines.Add("Name: " + role.NameVariable);
				lines.Add("E-Contact Address: " + role.AddressVariable);
				lines.Add("Home Address: " + role.PhysicalAddressVariable);
				lines.Add("Shared Role? " + (role.SharedRole ? "yes" : "no"));
				// The Properties heading appears only when the role has at least one property, and
				// each entry follows it indented by two spaces.
				if(role.Properties.Count > 0)
				{
					lines.Add("Properties:");
					foreach(string key in role.Properties.Keys)
					{
						lines.Add("  " + key + " : " + role.Properties[key]);
					}
				}
				lines.Add("--------------------------------------");
			}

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

		/// <summary>
		/// PosInLines persists on the instance between Print calls, and this reset makes every run
		/// start from the first line.
		/// </summary>
		private void doc_BeginPrint(object sender, PrintEventArgs e)
		{
			PosInLines = 0;
		}

		private void doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			float nLinesPerPage = 0;
			int i=0;
			float yPos;

			// The result is fractional and the loop runs while i is below it. A margin height of
			// 900 with a font height of 13 gives about 69.2, so 70 lines are drawn, the last
			// starting 897 units below the top.
			nLinesPerPage = e.MarginBounds.Height / SystemFonts.DefaultFont.GetHeight(e.Graphics);

			for (; (i < nLinesPerPage && PosInLines<lines.Count); i++)
			{
				yPos = e.MarginBounds.Top + (i * SystemFonts.DefaultFont.GetHeight(e.Graphics));
				e.Graphics.DrawString(lines[PosInLines], SystemFonts.DefaultFont, Brushes.Black, 
					e.MarginBounds.Left, yPos);

				PosInLines++;
			}

			// Leftover lines request another page, and the next PrintPage call continues from
			// PosInLines.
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
