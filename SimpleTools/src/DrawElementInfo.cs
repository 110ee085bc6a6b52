/*
 * Holds a rectangle and a selection flag for one drawn element; both are plain read-write
 * properties, and Selected starts false.
 */
namespace SimpleTools
{
	/// <summary>
	/// Summary description for DrawElementInfo.
	/// </summary>
	public class DrawElementInfo
	{
		private bool _selected;
		private System.Drawing.RectangleF _Bounds;

		public DrawElementInfo(System.Drawing.RectangleF Bounds)
		{
			_Bounds = Bounds;
		}

		public bool Selected
		{
			get
			{
				return _selected;
			}
			set
			{
				_selected = value;
			}
		}

		public System.Drawing.RectangleF Bounds
		{
			get
			{
				return _Bounds;
			}
			set
			{
				_Bounds = value;
			}
		}
	}
}
