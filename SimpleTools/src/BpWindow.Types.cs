/*
 * Helper types for the BpWindow form: a comparer that orders ListView rows by the text of one
 * chosen column, delegate signatures for blueprint changes, back colour and name updates, a
 * resource state enum, and a comparer that orders variable definitions by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Xsl;
using System.Xml.XPath;
using DataApi;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;

namespace SimpleTools
{
	public partial class BpWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Summary description for ListViewItemComparer.
		/// </summary>
		private class ListViewItemComparer : System.Collections.IComparer
		{
			private int col;
     
			public ListViewItemComparer()
			{
				col = 0;
			}

			public ListViewItemComparer(int column)
			{
				col = column;
			}

			/// <summary>
			/// Uses culture-sensitive, case-sensitive String.Compare on the chosen column's text;
			/// the casts throw if an item is not a ListViewItem, and a column past a row's subitems
			/// throws.
			/// </summary>
			public int Compare(object x, object y)
			{
				return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
			}
		}

		public delegate void BluePrintChangedDelegate(Blueprint bp);
		
		#region Blueprint related code

		enum ResourceState
		{
			/// <summary>
			/// OK is -1 so it stays distinct from ResourceNotFound, which is 0 and so the enum's
			/// default value.
			/// </summary>
			OK = -1,
			ResourceNotFound = 0
		}

		private delegate void SetBackColorDelegate(Control Ctrl, Color Colour);
		private delegate void UpdateBpNameDelegate(string BpName);

		#endregion

	}


	/// <summary>
	/// for sorting the list
	/// </summary>
	internal class VariableListSorter : System.Collections.IComparer
	{
		public int Compare( object x, object y )
		{
			VariableDef vx=(VariableDef)x;
			VariableDef vy=(VariableDef)y;
			// Culture-sensitive string comparison of names; a null Name on the first argument
			// throws.
			return vx.Name.CompareTo(vy.Name);
		}
	}

}
