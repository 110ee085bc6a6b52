/*
 * Draws a blueprint's structure, a linked list of Element nodes, as a horizontal diagram inside a
 * picture box and lets the user select and reorder its elements. Each element's level puts it in
 * one of four horizontal bands or draws it as a vertical bar. Every paint walks the list
 * recursively from the start element, lays items out left to right and records each item's bounds
 * by ID in DrawElements. Linking, centering of level 301 items and hit testing all read those
 * recorded bounds, so an item must be laid out before anything that looks it up. Clicks hit-test
 * DrawElements to set the selection and raise SelectedItemChanged, and the arrows drawn above the
 * selected item move it left or right in the structure. SetStructure must be called before
 * anything can be drawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DataApi;
using DataApi.Collections;
using System.Runtime.CompilerServices;
using SimpleTools.Properties;

namespace NarrativeEventDiagramControl
{
	public class NedControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Zero and the values above it pick a band in DrawStructure, from Staff 3 at the top to
		/// CriticalEvent 0 at the bottom. The three negative values draw full-height bars, and
		/// DrawLink skips every negative level when it looks for the element to link from.
		/// </summary>
		public enum NedLevels
		{
			Bar = -100,
			StartRepeat = -101,
			EndRepeat = -102,
			Staff = 3,
			NPC = 2,
			Player = 1,
			CriticalEvent = 0 ,
			
		}

		#region "Declarations"
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.ContextMenuStrip elementMenu;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deToolStripMenuItem;

		/// <summary>
		/// Null until SetStructure is called.
		/// </summary>
		StructureCollection _structure;
		/// <summary>
		/// Maps element ID to its last laid-out bounds and its selection flag. GetDrawInfo creates
		/// or updates entries on every pass, and they are dropped only when SetStructure replaces
		/// the dictionary.
		/// </summary>
		Dictionary<string, SimpleTools.DrawElementInfo> DrawElements;
		private Blueprint _bp;

		/// <summary>
		/// Right edge of the end element plus 10, from the last DrawNed; the scroll bar value is
		/// read as a percentage of it.
		/// </summary>
		private int imgWidth;
		/// <summary>
		/// Band line y positions, recomputed by each DrawNed from the picture box height;
		/// DrawStructure places items on them.
		/// </summary>
		private float staffY;
		private float NpcY;
		private float PcY;
		private float Cey;
		/// <summary>
		/// Hit areas of the selected element's arrows. DrawMovementControls writes them during
		/// paint and pictureBox1_MouseClick tests against them; Empty means there is no arrow.
		/// </summary>
		Rectangle rarrowBounds;
		Rectangle larrowBounds;

		public delegate void EditItemDelegate(object sender, SimpleTools.SelectedElementChangedEventArgs args);

		public delegate void SelectedItemChangedDelegate(object sender, SimpleTools.SelectedElementChangedEventArgs args);
		/// <summary>
		/// An empty string means nothing is selected.
		/// </summary>
		string _SelectedElementId;
		#endregion

		/// <summary>
		/// Creating DrawElements here lets selection and hit testing run on an empty map before
		/// SetStructure.
		/// </summary>
		public NedControl()
		{
			InitializeComponent();
			
			DrawElements = new Dictionary<string, SimpleTools.DrawElementInfo>();
			_SelectedElementId = "";
		}

		/// <summary>
		/// A new dictionary keeps bounds and selection from a previous blueprint from lingering;
		/// _SelectedElementId is left as it is. Refresh paints at once, which lays out the new
		/// structure.
		/// </summary>
		public void SetStructure(Blueprint Bp)
		{
			_bp = Bp;
			_structure = _bp.Structure;
			DrawElements = new Dictionary<string, SimpleTools.DrawElementInfo>();
			pictureBox1.Refresh();
		}

		public Blueprint BluePrint
		{
			get
			{
				return _bp;
			}
		}
		public void ForceDraw()
		{
			pictureBox1.Refresh();
		}
		/// <summary>
		/// Draws once on a throwaway 100x100 bitmap only to set imgWidth, then draws again on a
		/// white bitmap of that width and the box height; the second pass depends on the first.
		/// Both passes draw unscrolled, so the image holds the whole diagram.
		/// </summary>
		public Image GetNedImage()
		{
			// Zeroing the scroll value makes DrawNed start the diagram at its left edge; the value
			// is restored before returning.
			int scroll = hScrollBar1.Value;
			hScrollBar1.Value = 0;
			// Invalidate only queues a repaint, which runs after the scroll value is restored, so
			// DrawElements is rebuilt at the on-screen positions that hit testing uses.
			pictureBox1.Invalidate();
			Bitmap tempImage = new Bitmap(100, 100);
			Graphics g = Graphics.FromImage(tempImage);
			DrawNed(g);
			g.Dispose();
			tempImage.Dispose();
			// The returned bitmap belongs to the caller, who must dispose it.
			tempImage = new Bitmap(imgWidth, pictureBox1.Height);
			g = Graphics.FromImage(tempImage);
			g.Clear(Color.White);
			DrawNed(g);
			g.Dispose();
			hScrollBar1.Value = scroll;
			return tempImage;
		}
		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			DrawNed(e.Graphics);
		}

		/// <summary>
		/// Runs a measuring pass from x 20 with drawing off, then the visible pass. The measuring
		/// pass uses the band positions left by the previous call; this affects only y, and only
		/// the end element's right edge is read from that pass. Any exception, including the one
		/// from a null _structure before SetStructure, lands in the empty catch and ends the paint
		/// where it occurred.
		/// </summary>
		private void DrawNed(Graphics graphics)
		{
			try
			{
				float x;
				if ((_structure.StartElementId != null) && _structure[_structure.StartElementId] != null)
				{
					imgWidth = 0;
					DrawStructure(_structure[_structure.StartElementId], graphics, new PointF(20, 20), false);
					imgWidth = 10 + (int)DrawElements[_structure.EndElementId].Bounds.Right;
				}
				SizeF s;
				// ClientRectangle.Height, 20 and 4 are all ints, so this is integer division: a
				// 500 pixel box gives 120 and band lines at y 100, 220, 340 and 460.
				float heightofeach = (pictureBox1.ClientRectangle.Height - 20) / 4;
				staffY = 1 * heightofeach - 20;
				NpcY = 2 * heightofeach - 20;
				PcY = 3 * heightofeach - 20;
				Cey = 4 * heightofeach - 20;
				//horizontal bars showing boundaries
				graphics.DrawLine(Pens.Black, 0, staffY, imgWidth, staffY);
				graphics.DrawLine(Pens.Black, 0, NpcY, imgWidth, NpcY);
				graphics.DrawLine(Pens.Black, 0, PcY, imgWidth, PcY);
				graphics.DrawLine(Pens.Black, 0, Cey, imgWidth, Cey);

				//labels
				graphics.DrawString("Staff Activities", SystemFonts.DefaultFont, Brushes.Black, 2, staffY);
				graphics.DrawString("Non-Player Activities", SystemFonts.DefaultFont, Brushes.Black, 2, NpcY);
				graphics.DrawString("Player Activities", SystemFonts.DefaultFont, Brushes.Black, 2, PcY);
				graphics.DrawString("Critical Events", SystemFonts.DefaultFont, Brushes.Black, 2, Cey);

				s = graphics.MeasureString("Non-Player Activities", SystemFonts.DefaultFont);
				x = s.Width;
				// The scroll value is taken as a percent of imgWidth. With imgWidth 2000 and a
				// value of 25, everything shifts 500 pixels to the left of the label column.
				x += 10 - (hScrollBar1.Value / 100F) * imgWidth;
				if ((_structure.StartElementId != null) && _structure[_structure.StartElementId] != null)
				{
					DrawStructure(_structure[_structure.StartElementId], graphics, new PointF(x, 20));
				}
				// Width is recomputed from the visible pass, so it includes the scroll offset;
				// GetNedImage draws unscrolled to get the whole width.
				if (_structure.EndElementId != "")
				{
					imgWidth = 10 + (int)DrawElements[_structure.EndElementId].Bounds.Right;
				}
			}
			catch (Exception )
			{
			}
		}

		private void DrawStructure(LinkedListNode<Element> Element, Graphics gr, PointF ItemDrawPoint)
		{
			DrawStructure(Element, gr, ItemDrawPoint, true);
		}

		/// <summary>
		/// Lays out one node and then recurses into the next, so the recursion is as deep as the
		/// list after the start node. Levels the switch does not handle draw nothing and take zero
		/// width, but the next node still advances by 20 or 60.
		/// </summary>
		private void DrawStructure(LinkedListNode<Element> nElement, Graphics gr, PointF ItemDrawPoint, bool draw)
		{
			Element element = nElement.Value;
			SizeF itemsize = System.Drawing.SizeF.Empty;
			switch (element.Level)
			{
				case (int)NedLevels.Bar:
					itemsize = DrawBar(nElement, gr, new PointF(ItemDrawPoint.X, staffY), draw, 0);
					break;

				case (int)NedLevels.StartRepeat:
					itemsize = DrawBar(nElement, gr, new PointF(ItemDrawPoint.X, staffY), draw, 1);
					break;

				case (int)NedLevels.EndRepeat:
					itemsize = DrawBar(nElement, gr, new PointF(ItemDrawPoint.X, staffY), draw, 2);
					break;

				// Level 301 items go in the staff band; DrawStaff centers them over a preceding
				// NPC item.
				case 301:
					itemsize = DrawStaff(nElement, gr, new PointF(ItemDrawPoint.X, staffY), draw);
					break;

				case (int)NedLevels.Staff:
					itemsize = DrawElement(nElement, gr, new PointF(ItemDrawPoint.X, staffY), draw);
					break;

				case (int)NedLevels.NPC:
					itemsize = DrawElement(nElement, gr, new PointF(ItemDrawPoint.X, NpcY), draw);
					break;

				case (int)NedLevels.Player:
					itemsize = DrawElement(nElement, gr, new PointF(ItemDrawPoint.X, PcY), draw);
					break;

				case (int)NedLevels.CriticalEvent:
					itemsize = DrawElement(nElement, gr, new PointF(ItemDrawPoint.X, Cey), draw);
					break;

				default:
					break;
			}
			// DrawNed overwrites this running total with a width taken from the end element's
			// bounds.
			imgWidth += (int)itemsize.Width;
			if (nElement.Next != null)
			{
				//special case for if first pc and npc events attached to a staff element
				if (nElement.Next.Value.Level == 301 & element.Level == (int)NedLevels.NPC)
				{
					// The level 301 item starts at the NPC's x rather than after it. DrawStaff
					// then returns the NPC's size, so the item that follows advances past the NPC.
					DrawStructure(nElement.Next, gr, ItemDrawPoint, draw);
				}
				else
				{
					// The gap to the next item is 20, or 60 when the next item has the same level.
					// An item at x 100 with width 80 puts a successor of a different level at 200
					// and one of the same level at 240.
					PointF pp = new PointF(ItemDrawPoint.X + itemsize.Width + 20, ItemDrawPoint.Y);
					if (nElement.Next.Value.Level == element.Level)
						pp = new PointF(ItemDrawPoint.X + itemsize.Width + 60, ItemDrawPoint.Y);
					DrawStructure(nElement.Next, gr, pp, draw);
				}
			}
		}

		/// <summary>
		/// Draws a vertical line with its label near the bottom. Bartype 1 adds two dots to the
		/// right of the line and bartype 2 adds two dots to its left, 10 pixels above and below the
		/// middle; bartype 0 adds nothing. The bounds are a tall strip starting four label heights
		/// down, so a click almost anywhere in the bar's column selects it. Bars get no incoming
		/// link, because DrawLink requires a non-negative level.
		/// </summary>
		private SizeF DrawBar(LinkedListNode<Element> nElement, Graphics Graphics, PointF Origin, bool draw, int bartype)
		{
			Element e = nElement.Value;
			string barLabel = (e.Name != "") ? e.Name : e.ID;
			SizeF barLabelSize = Graphics.MeasureString(barLabel, SystemFonts.DefaultFont);
			SizeF itemsize = new SizeF(barLabelSize.Width + 6, pictureBox1.Height - (int)barLabelSize.Height);
			RectangleF itemBounds = new RectangleF((int)Origin.X, (int)barLabelSize.Height * 4, (int)itemsize.Width, (int)itemsize.Height);
			SimpleTools.DrawElementInfo nDrawInfo = GetDrawInfo(e, itemBounds);
			if (draw)
			{
				Pen pen = new Pen(Color.Black, 1);
				// Bounds.Height is used as a y coordinate here: the line ends, and the label sits,
				// two label heights above it.
				Graphics.DrawLine(pen, (int)nDrawInfo.Bounds.X + (int)barLabelSize.Width / 2, (int)nDrawInfo.Bounds.Y, (int)nDrawInfo.Bounds.X + (int)barLabelSize.Width / 2, nDrawInfo.Bounds.Height - (2 * barLabelSize.Height));
				Graphics.DrawString(barLabel, SystemFonts.DefaultFont, Brushes.Black, new PointF(Origin.X, nDrawInfo.Bounds.Height - (2 * barLabelSize.Height)));
				DrawLink(nElement, nDrawInfo, Graphics);
				switch (bartype)
				{
					case 2:
						var p0 = new PointF(Origin.X + (int)(barLabelSize.Width / 2) - 8, (int)(nDrawInfo.Bounds.Height / 2) + 10);
						var p1 = new PointF(Origin.X + (int)(barLabelSize.Width / 2) - 8, (int)(nDrawInfo.Bounds.Height / 2) - 10);
						var r0 = new RectangleF(p0, new SizeF(5, 5));
						var r1 = new RectangleF(p1, new SizeF(5, 5));
						Graphics.DrawEllipse(Pens.Black, r0);
						Graphics.DrawEllipse(Pens.Black, r1);
						break;

					case 1:
						//figure out the place for two dots
						var p3 = new PointF(Origin.X + (int)(barLabelSize.Width / 2) + 3, (int)(nDrawInfo.Bounds.Height / 2) + 10);
						var p4 = new PointF(Origin.X + (int)(barLabelSize.Width / 2) + 3, (int)(nDrawInfo.Bounds.Height / 2) - 10);
						var r3 = new RectangleF(p3, new SizeF(5, 5));
						var r4 = new RectangleF(p4, new SizeF(5, 5));
						Graphics.DrawEllipse(Pens.Black, r3);
						Graphics.DrawEllipse(Pens.Black, r4);
						break;
				}
				if (nDrawInfo.Selected == true)
				{
					Graphics.DrawRectangle(Pens.Yellow, (int)nDrawInfo.Bounds.X - 5, (int)nDrawInfo.Bounds.Y - 3, (int)nDrawInfo.Bounds.Width + 9, (int)nDrawInfo.Bounds.Height + 6);
					DrawMovementControls(Graphics, nDrawInfo, e);
				}
			}
			return itemsize;
		}

		/// <summary>
		/// An existing entry is reused so its Selected flag survives relayout, and only its bounds
		/// change; a new ID gets a fresh entry. Both passes of DrawNed go through here, so hit
		/// testing sees the bounds from the visible pass.
		/// </summary>
		private SimpleTools.DrawElementInfo GetDrawInfo(Element Element, RectangleF location)
		{
			SimpleTools.DrawElementInfo nDrawInfo;
			if (DrawElements.ContainsKey(Element.ID))
			{
				nDrawInfo = DrawElements[Element.ID];
				DrawElements[Element.ID].Bounds = location;
			}
			else
			{
				nDrawInfo = new SimpleTools.DrawElementInfo(location);
				DrawElements.Add(Element.ID, nDrawInfo);
			}
			return nDrawInfo;
		}
		private SizeF DrawElement(LinkedListNode<Element> nElement, Graphics Graphics, PointF Origin)
		{
			return DrawElement(nElement, Graphics, Origin, true);
		}
		/// <summary>
		/// Draws a box vertically centered on the band line at Origin.Y, sized to the title plus 6
		/// by 2 pixels. An NPC title gets the performer on its first line in angle brackets; an
		/// empty performer shows "No Performer" in yellow text on red. Otherwise a selected box is
		/// filled light gray. A selected box also gets a 3 pixel yellow frame and the movement
		/// arrows.
		/// </summary>
		private SizeF DrawElement(LinkedListNode<Element> nElement, Graphics Graphics, PointF Origin, bool Draw)
		{
			bool noPerformer = false;
			Element nElem = nElement.Value;
			string elementTitle = (nElem.Name != "") ? nElem.Name : nElem.ID;
			if (nElem.Level == (int)NedLevels.NPC)
			{
				string performer = (nElem.Performer != "") ? nElem.Performer : "No Performer";
				if (nElem.Performer == "")
				{
					noPerformer = true;
				}
				elementTitle = string.Format("<{0}>\n{1}", performer, elementTitle);
			}
			SizeF titleSize = Graphics.MeasureString(elementTitle, SystemFonts.DefaultFont);
			SizeF itemsize = new SizeF(titleSize.Width + 6, titleSize.Height + 2);
			RectangleF itemBounds = new RectangleF((int)Origin.X, (int)(Origin.Y - itemsize.Height / 2), (int)itemsize.Width, (int)itemsize.Height);
			SimpleTools.DrawElementInfo nDrawInfo = GetDrawInfo(nElem, itemBounds);
			if (Draw)
			{
				Brush brush = Brushes.White;
				Brush textBrush = Brushes.Black;
				Brush noPerformerBrush = Brushes.Red;

				Pen penSelect = new Pen(Color.Yellow, 3);


				if (nDrawInfo.Selected == true)
				{
					brush = Brushes.LightGray;
				}
				PointF textPoint = new PointF(nDrawInfo.Bounds.X + 3, nDrawInfo.Bounds.Y);
				if (noPerformer)
				{
					textBrush = Brushes.Yellow;
					Graphics.FillRectangle(noPerformerBrush, (int)nDrawInfo.Bounds.X, (int)nDrawInfo.Bounds.Y, (int)nDrawInfo.Bounds.Width, (int)nDrawInfo.Bounds.Height);
				}
				else
				{

					Graphics.FillRectangle(brush, (int)nDrawInfo.Bounds.X, (int)nDrawInfo.Bounds.Y, (int)nDrawInfo.Bounds.Width, (int)nDrawInfo.Bounds.Height);
				}
				Graphics.DrawRectangle(Pens.Black, (int)nDrawInfo.Bounds.X, (int)nDrawInfo.Bounds.Y, (int)nDrawInfo.Bounds.Width, (int)nDrawInfo.Bounds.Height);
				
				Graphics.DrawString(elementTitle, SystemFonts.DefaultFont, textBrush, textPoint);
				DrawLink(nElement, nDrawInfo, Graphics);
				DrawNonSim(nElement, nDrawInfo, Graphics);
				if (nDrawInfo.Selected == true)
				{
					Graphics.DrawRectangle(penSelect, (int)nDrawInfo.Bounds.X - 8, (int)nDrawInfo.Bounds.Y - 4, (int)nDrawInfo.Bounds.Width + 16, (int)nDrawInfo.Bounds.Height + 8);
					DrawMovementControls(Graphics, nDrawInfo, nElem);

				}
				penSelect.Dispose();
			}
			return itemsize;
		}

		/// <summary>
		/// Draws a box like DrawElement does. When the previous node is an NPC item, the box is
		/// centered over it and the NPC's size is returned. It reads nElement.Previous without a
		/// null check, so at the head of the list the exception ends the paint through DrawNed's
		/// catch.
		/// </summary>
		private SizeF DrawStaff(LinkedListNode<Element> nElement, Graphics Graphics, PointF Origin, bool Draw)
		{
			bool noPerformer = false;
			Element nElem = nElement.Value;
			string elementTitle = (nElem.Name != "") ? nElem.Name : nElem.ID;
			if (nElem.Level == (int)NedLevels.NPC)
			{
				string performer = (nElem.Performer != "") ? nElem.Performer : "No Performer";
				if (nElem.Performer == "")
				{
					noPerformer = true;
				}
				elementTitle = string.Format("<{0}>\n{1}", performer, elementTitle);
			}
			SizeF titleSize = Graphics.MeasureString(elementTitle, SystemFonts.DefaultFont);
			SizeF itemsize = new SizeF(titleSize.Width + 6, titleSize.Height + 2);
			RectangleF itemBounds = new RectangleF((int)Origin.X, (int)(Origin.Y - itemsize.Height / 2), (int)itemsize.Width, (int)itemsize.Height);

			#region drawnpctostaff
			// Centers over the preceding NPC, which this pass has already recorded. An NPC 100
			// wide and this item 60 wide give a dif of 20, so the box starts 20 pixels right of
			// Origin.X.
			if (nElement.Previous.Value.Level == (int)NedLevels.NPC)
			{
				SimpleTools.DrawElementInfo prvInfo = DrawElements[nElement.Previous.Value.ID];
				float dif = prvInfo.Bounds.Width - itemBounds.Width;
				dif /= 2;
				float left = Origin.X + dif;
				itemBounds = new RectangleF((int)left, (int)(Origin.Y - itemsize.Height / 2), (int)itemsize.Width, (int)itemsize.Height);
			}
			#endregion
			SimpleTools.DrawElementInfo nDrawInfo = GetDrawInfo(nElem, itemBounds);
			if (Draw)
			{
				Brush brush = Brushes.White;
				Brush textBrush = Brushes.Black;
				Brush noPerformerBrush = Brushes.Red;



				if (nDrawInfo.Selected == true)
				{
					brush = Brushes.LightGray;
				}
				PointF textPoint = new PointF(nDrawInfo.Bounds.X + 3, nDrawInfo.Bounds.Y);
				if (noPerformer)
				{
					Graphics.FillRectangle(noPerformerBrush, (int)nDrawInfo.Bounds.X, (int)nDrawInfo.Bounds.Y, (int)nDrawInfo.Bounds.Width, (int)nDrawInfo.Bounds.Height);
				}
				else
				{
					Graphics.FillRectangle(brush, (int)nDrawInfo.Bounds.X, (int)nDrawInfo.Bounds.Y, (int)nDrawInfo.Bounds.Width, (int)nDrawInfo.Bounds.Height);
				}
				Graphics.DrawRectangle(Pens.Black, (int)nDrawInfo.Bounds.X, (int)nDrawInfo.Bounds.Y, (int)nDrawInfo.Bounds.Width, (int)nDrawInfo.Bounds.Height);
				Graphics.DrawString(elementTitle, SystemFonts.DefaultFont, textBrush, textPoint);

					
				DrawLink(nElement, nDrawInfo, Graphics);
				if (nDrawInfo.Selected == true)
				{
					Graphics.DrawRectangle(new Pen(Color.Yellow, 3), (int)nDrawInfo.Bounds.X - 8, (int)nDrawInfo.Bounds.Y - 4, (int)nDrawInfo.Bounds.Width + 16, (int)nDrawInfo.Bounds.Height + 8);
					DrawMovementControls(Graphics, nDrawInfo, nElem);

				}
				DrawNonSim(nElement, nDrawInfo, Graphics);
			}
			// Returning the NPC's size makes DrawStructure advance the next item past the NPC,
			// which shares this x.
			if (nElement.Previous.Value.Level == (int)NedLevels.NPC)
			{
				SimpleTools.DrawElementInfo prvInfo = DrawElements[nElement.Previous.Value.ID];
				return prvInfo.Bounds.Size;
			}
			else
			{ 
				return itemsize; 
			}
		}


		/// <summary>
		/// For NonSimulation elements, draws 3 pixel vertical bars 5 pixels outside the left and
		/// right edges, reaching 5 pixels beyond the top and bottom.
		/// </summary>
		private void DrawNonSim(LinkedListNode<Element> nElement, SimpleTools.DrawElementInfo drawInfo, Graphics Graphics)
		{
			if (nElement.Value.NonSimulation)
			{
				Pen nonSimPen = new Pen(Brushes.Black, 3);
				Graphics.DrawLine(nonSimPen, drawInfo.Bounds.Left - 5, drawInfo.Bounds.Top - 5, drawInfo.Bounds.Left - 5, drawInfo.Bounds.Top + drawInfo.Bounds.Height + 5);
				Graphics.DrawLine(nonSimPen, drawInfo.Bounds.Right + 5, drawInfo.Bounds.Top - 5, drawInfo.Bounds.Right + 5, drawInfo.Bounds.Top + drawInfo.Bounds.Height + 5);

			}
		}

		/// <summary>
		/// Draws the red link into this element from the nearest earlier element with a
		/// non-negative level, with resource icons at its midpoint. A level 301 item right after an
		/// NPC gets the vertical NPC-to-staff link instead. An item right after such a pair is
		/// linked from the NPC.
		/// </summary>
		private void DrawLink(LinkedListNode<Element> nElement, SimpleTools.DrawElementInfo drawInfo, Graphics Graphics)
		{
			DataApi.Element nElem = nElement.Value;
			LinkedListNode<Element> prvRealElem = null;
			bool errorprv = false;
			LinkedListNode<Element> pprvRealElem = null;
			bool errorpprv = false;
			try
			{
				// Walks back past bars. prvRealElem is null when only bars precede it, and the
				// second try then sets errorpprv.
				prvRealElem = nElement.Previous;
				while (prvRealElem != null && prvRealElem.Value.Level < 0)
				{
					prvRealElem = prvRealElem.Previous;
				}
			}
			catch (System.NullReferenceException ex)
			{
				errorprv = true;
			}
			try
			{
				if (!errorprv)
				{
					pprvRealElem = prvRealElem.Previous;
				}
			}
			catch (System.NullReferenceException ex)
			{
				errorpprv = true;
			}
			#region drawnpctostaffLink
			if (((nElem.Level == 301) & (!errorprv)) && prvRealElem.Value.Level == (int)NedLevels.NPC)
			{
				DrawLinkNpcToStaff(nElement, drawInfo, Graphics);
				return;
			}
			// Pointing nElement at the 301 node makes the walk below start at the NPC before it,
			// so this element is linked from the NPC. nElem still holds this element for the level
			// tests.
			if (((!errorprv) && (!errorpprv)) && prvRealElem.Value.Level == 301 && pprvRealElem.Value.Level == (int)NedLevels.NPC)
			{
				nElement = prvRealElem;
			}
			#endregion 
			// Requires that this node is not the start, that its predecessor is already laid out,
			// and that its own level is non-negative.
			if ((nElement.Value.ID != _structure.StartElementId && DrawElements.ContainsKey(nElement.Previous.Value.ID)) & (nElem.Level >= 0))
			{
				LinkedListNode<Element> prevElement = nElement.Previous;
				// The walk stops at the head, so leading bars or repeat marks leave a negative
				// level there and no link is drawn.
				while (prevElement.Previous != null)
				{
					if ((prevElement.Value.Level >= (int)NedLevels.CriticalEvent) | (prevElement == null))
					{
						break;
					}
					prevElement = prevElement.Previous;
				}
				// Critical events are linked only from an element above level 0 that carries
				// resources. Every other target is linked from any non-negative previous element.
				if ((prevElement.Value.Level >= 0 & nElem.Level != (int)NedLevels.CriticalEvent) | ((nElem.Level == (int)NedLevels.CriticalEvent) & prevElement.Value.Level > 0 & prevElement.Value.Resources.Count > 0))
				{
					RectangleF l = DrawElements[prevElement.Value.ID].Bounds;
					Graphics.DrawLine(Pens.Red, l.Right + 1, l.Top + (l.Bottom - l.Top) / 2, drawInfo.Bounds.X - 1, drawInfo.Bounds.Y + drawInfo.Bounds.Height / 2);
					if (prevElement.Value.Resources.Count > 0)
					{
						// dx and dy span the link, so the icons center on its midpoint. From a
						// right edge of 200 at y 100 to x 300 at y 160, dx is 98 and dy is 60,
						// which puts the icon center at 250, 130.
						float dx = drawInfo.Bounds.X - 1 - (l.Right + 1);
						float dy = drawInfo.Bounds.Y + drawInfo.Bounds.Height / 2 - (l.Top + (l.Bottom - l.Top) / 2);

						
						bool containsUser = false;
						bool containsNotUser = false;
						// Sorts the previous element's resources by their ContentType in the
						// blueprint's resource table, compared case-insensitively to "user". The
						// loop stops once both kinds have been seen.
						foreach (string key in prevElement.Value.Resources.Keys)
						{
							ResourceDef res = _bp.Resources[key];
							if (res.ContentType.ToLower() == "user")
							{
								containsUser = true;
							}
							if (res.ContentType.ToLower() != "user")
							{
								containsNotUser = true;
							}
							if (containsUser & containsNotUser)
								break;
						}

						if (containsNotUser)
						{
							// The multi-file icon shows that the previous element carries more than
							// one resource.
							if (prevElement.Value.Resources.Count > 1)
							{
								Bitmap resourcesImage = Resources.MultiFileIcon;
								Point resLoc = new Point((int)(l.Right + 1 + dx / 2 - (resourcesImage.Width / 2)), (int)(l.Top + (l.Bottom - l.Top) / 2 + dy / 2 - (resourcesImage.Height / 2)));
								Graphics.DrawImage(resourcesImage, resLoc);
							}
							else
							{
								Bitmap resourcesImage = Resources.FileIcon;
								Point resLoc = new Point((int)(l.Right + 1 + dx / 2 - (resourcesImage.Width / 2)), (int)(l.Top + (l.Bottom - l.Top) / 2 + dy / 2 - (resourcesImage.Height / 2)));
								Graphics.DrawImage(resourcesImage, resLoc);
							}
						}
						if (containsUser)
						{
							Bitmap userImage = Resources.user_gray;
							// The user icon sits one file-icon height below the midpoint so that
							// it clears a file icon.
							Point userLoc = new Point((int)(l.Right + 1 + dx / 2 - (userImage.Width / 2)), (int)(Resources.FileIcon.Height  + (l.Top + (l.Bottom - l.Top) / 2 + dy / 2 - (userImage.Height / 2))));
							Graphics.DrawImage(userImage, userLoc);

						}
					}
				}
			}
		}

		private void DrawLinkTo(LinkedListNode<Element> fromElement, LinkedListNode<Element> toElement, Graphics Graphics)
		{
			DataApi.Element fElem = fromElement.Value;
			DataApi.Element tElem = toElement.Value;
			if ((fElem.Level >= 0 & tElem.Level != (int)NedLevels.CriticalEvent) | ((tElem.Level == (int)NedLevels.CriticalEvent) & fElem.Level > 0 & fElem.Resources.Count > 0))
			{
				RectangleF t = DrawElements[tElem.ID].Bounds;
				RectangleF f = DrawElements[fElem.ID].Bounds;
				Graphics.DrawLine(Pens.Red, t.Right + 1, t.Top + (t.Bottom - t.Top) / 2, f.X - 1, f.Y + f.Height / 2);
			}
		}
		/// <summary>
		/// Draws two red vertical lines two pixels apart, from the top center of the nearest
		/// earlier non-negative element to the bottom center of this item.
		/// </summary>
		private void DrawLinkNpcToStaff(LinkedListNode<Element> nElement, SimpleTools.DrawElementInfo drawInfo, Graphics Graphics)
		{
			DataApi.Element nElem = nElement.Value;
			if (nElement.Previous != null && (DrawElements.ContainsKey(nElement.Previous.Value.ID)) & (nElem.Level >= 0))
			{
				LinkedListNode<Element> prevElement = nElement.Previous;
				while (prevElement.Value != null)
				{
					if ((prevElement.Value.Level >= (int)NedLevels.CriticalEvent) | (prevElement == null))
					{
						break;
					}
					prevElement = prevElement.Previous;
				}
				RectangleF prevDrawInfo = DrawElements[prevElement.Value.ID].Bounds;
				Graphics.DrawLine(Pens.Red, prevDrawInfo.Right - prevDrawInfo.Width / 2 - 1, prevDrawInfo.Top, drawInfo.Bounds.Right - drawInfo.Bounds.Width / 2 - 1, drawInfo.Bounds.Y + drawInfo.Bounds.Height);
				Graphics.DrawLine(Pens.Red, prevDrawInfo.Right - prevDrawInfo.Width / 2 + 1, prevDrawInfo.Top, drawInfo.Bounds.Right - drawInfo.Bounds.Width / 2 + 1, drawInfo.Bounds.Y + drawInfo.Bounds.Height);


			}
		}
		/// <summary>
		/// Draws arrows 20 pixels above the element: a right-pointing one unless it is the end
		/// element, and a left-pointing one unless it is the start element. An arrow turns yellow
		/// while mouseLoc, from the last MouseMove, is inside its 20 by 20 hit area.
		/// </summary>
		private void DrawMovementControls(Graphics gr, SimpleTools.DrawElementInfo drawInfo, Element e)
		{
			float rx = drawInfo.Bounds.Right + 10;
			float ry = drawInfo.Bounds.Top - 20;
			float lx = drawInfo.Bounds.Left - 10;
			Pen hPen = new Pen(Brushes.Yellow);
			hPen.Width = 2;
			Pen nPen = new Pen(Brushes.LightGray);
			nPen.Width = 2;
			Pen iPen = nPen;
			// Arrows the element does not get have no hit area.
			rarrowBounds = Rectangle.Empty;
			larrowBounds = Rectangle.Empty;

			if (e.ID != _structure.EndElementId)
			{


				// Hit area for the right arrow; pictureBox1_MouseClick tests against it.
				rarrowBounds = new Rectangle((int)rx - 20, (int)ry - 10, 20, 20);
				if (rarrowBounds.Contains(mouseLoc))
					iPen = hPen;
				else
					iPen = nPen;
				gr.DrawLine(iPen, new PointF(rx, ry), new PointF(drawInfo.Bounds.Right - 10, ry));
				gr.DrawLine(iPen, new PointF(rx, ry), new PointF(rx - 10, ry - 10));
				gr.DrawLine(iPen, new PointF(rx, ry), new PointF(rx - 10, ry + 10));
			}

			if (e.ID != _structure.StartElementId)
			{
				// The left hit area spans from lx to 20 pixels right of it, which covers the arrow
				// head.
				larrowBounds = new Rectangle((int)lx, (int)ry - 10, 20, 20);
				if (larrowBounds.Contains(mouseLoc))
					iPen = hPen;
				else
					iPen = nPen;
				gr.DrawLine(iPen, new PointF(lx, ry), new PointF(drawInfo.Bounds.Left + 10, ry));
				gr.DrawLine(iPen, new PointF(lx + 1, ry), new PointF(lx + 10, ry - 10));
				gr.DrawLine(iPen, new PointF(lx + 1, ry), new PointF(lx + 10, ry + 10));

			}
			hPen.Dispose();
			nPen.Dispose();

		}
		/// <summary>
		/// DrawNed reads the scroll value, so any scroll needs a repaint.
		/// </summary>
		private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			pictureBox1.Refresh();
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Raises the event only when a handler is attached.
		/// </summary>
		protected void IssueSelectedItemChangedEvent(string ElementId)
		{
			if (_SelectedItemChanged != null)
				_SelectedItemChanged(this, new SimpleTools.SelectedElementChangedEventArgs( ElementId));
		}

		private SelectedItemChangedDelegate _SelectedItemChanged;
		/// <summary>
		/// Synchronized locks the control instance while a handler is added or removed.
		/// </summary>
		public event SelectedItemChangedDelegate SelectedItemChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_SelectedItemChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_SelectedItemChanged -= value;
			}
		}
		private EditItemDelegate _EditItemEvent;
		public event EditItemDelegate EditItemEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_EditItemEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_EditItemEvent -= value;
			}
		}
		protected void IssueEditItemEvent(string ElementId)
		{
			if (_EditItemEvent != null)
				_EditItemEvent(this, new SimpleTools.SelectedElementChangedEventArgs(ElementId));

		}
		/// <summary>
		/// The setter raises SelectedItemChanged with the id even when no drawn element has it.
		/// </summary>
		public string SelectedElementId
		{
			get
			{
				return _SelectedElementId;
				
			}
			set
			{
				this._SelectedElementId = value;
				// A null or empty id clears the selection and the arrow hit areas, raises the
				// change event with an empty id and repaints.
				if ((_SelectedElementId != "") && (_SelectedElementId != null))
				{
					foreach (string key in DrawElements.Keys)
					{
						DrawElements[key].Selected = false;
					}
					if (DrawElements.ContainsKey(_SelectedElementId))
						DrawElements[_SelectedElementId].Selected = true;
					IssueSelectedItemChangedEvent(_SelectedElementId);
					pictureBox1.Refresh();
				}
				else
				{
					foreach (string key in DrawElements.Keys)
					{
						DrawElements[key].Selected = false;
					}
					IssueSelectedItemChangedEvent("");
					this.rarrowBounds = Rectangle.Empty;
					this.larrowBounds = Rectangle.Empty;
					pictureBox1.Refresh();
				}				
			}
		}
		/// <summary>
		/// Arrow hits are tested first and keep the selection, because a move leaves the ID the
		/// Selected flag is stored under unchanged; the repaint lays the moved element out in its
		/// new place. A double click with a selection shows a message box, and any left click then
		/// reselects by hit test.
		/// </summary>
		private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
		{
			if ((_SelectedElementId != "") && larrowBounds.Contains(e.Location))
			{
				_structure.MoveLeft(_structure[_SelectedElementId].Value);
				pictureBox1.Refresh();
				return;
			}
			else if ((_SelectedElementId != "") && rarrowBounds.Contains(e.Location))
			{
				_structure.MoveRight(_structure[_SelectedElementId].Value);
				pictureBox1.Refresh();
				return;
			}
			if ((e.Clicks >= 2) && (_SelectedElementId != ""))
			{
				MessageBox.Show("Displaying Dialog for " + _structure[_SelectedElementId].Value.Name);
			}
			if (e.Button == MouseButtons.Left)
				SelectItem(e.Location);			
		}

		/// <summary>
		/// Clears every Selected flag, then selects the first entry, in dictionary order, whose
		/// bounds contain the point. When nothing is hit, the arrow hit areas are cleared and the
		/// event is raised with an empty id. The field is set directly, so the SelectedElementId
		/// setter does not run.
		/// </summary>
		private void SelectItem(Point Location)
		{
			_SelectedElementId = "";
			bool bfound = false;
			foreach (string key in DrawElements.Keys)
			{
				DrawElements[key].Selected = false;
			}
			foreach (string key in DrawElements.Keys)
			{
				if (DrawElements[key].Bounds.Contains(Location))
				{
					_SelectedElementId = key;
					DrawElements[key].Selected = true;
					bfound = true;
					break;
				}
				else
				{
					DrawElements[key].Selected = false;
					bfound = false;
				}
			}
			if (bfound != true)
			{
				IssueSelectedItemChangedEvent("");
				this.rarrowBounds = Rectangle.Empty;
				this.larrowBounds = Rectangle.Empty;
			}
			else
				IssueSelectedItemChangedEvent(_SelectedElementId);
			pictureBox1.Refresh();
		}

		#region ContextMenu
		/// <summary>
		/// Asks handlers to edit the selected element; the id may be empty.
		/// </summary>
		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.IssueEditItemEvent(_SelectedElementId);
		}
		#endregion 

		/// <summary>
		/// Raises EditItemEvent with whatever is currently selected.
		/// </summary>
		private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.IssueEditItemEvent(_SelectedElementId);
		}
		Point mouseLoc;
		/// <summary>
		/// Every mouse move repaints the whole diagram so the arrow under the cursor is
		/// highlighted.
		/// </summary>
		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			mouseLoc = e.Location;
			pictureBox1.Refresh();
		}

		private void deToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Disposes the designer-created components, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.elementMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.elementMenu.SuspendLayout();
			this.SuspendLayout();
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(890, 529);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hScrollBar1.Location = new System.Drawing.Point(0, 512);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(890, 17);
			this.hScrollBar1.TabIndex = 1;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			this.elementMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deToolStripMenuItem});
			this.elementMenu.Name = "elementMenu";
			this.elementMenu.Size = new System.Drawing.Size(153, 70);
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.editToolStripMenuItem.Text = "&Edit";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			this.deToolStripMenuItem.Name = "deToolStripMenuItem";
			this.deToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.deToolStripMenuItem.Text = "&Delete";
			this.deToolStripMenuItem.Click += new System.EventHandler(this.deToolStripMenuItem_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.pictureBox1);
			this.Name = "NedControl";
			this.Size = new System.Drawing.Size(890, 529);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.elementMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
