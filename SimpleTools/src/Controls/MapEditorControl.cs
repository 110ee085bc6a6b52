using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleTools.Controls
{
    public partial class MapEditorControl : UserControl
    {
        #region Properties n Ivars

        /// <summary>
        /// Kept for the marker icon source; nothing in this file reads or writes it beyond the
        /// initial empty value.
        /// </summary>
        private string IconFile = ""; //source of IconImage

        /// <summary>
        /// Marker diameter in client pixels. The inner circle is this size and the outer ring twice
        /// it, both centred on the marker point, so the marker stays the same size at any control
        /// size.
        /// </summary>
        const float DEFAULT_MARKER_SIZE = 10;

        /// <summary>
        /// Empty means no message. Paint draws any non-empty text at the top-left corner over the
        /// map.
        /// </summary>
        private string msg = ""; //for error message

        private string _MapImagePath = "";
        private Image _MapImage = null;
        private PointF _Coords = PointF.Empty;
        private PointF _ClientCoords = PointF.Empty;
        private Color _MarkerColor = Color.Yellow;
        #endregion

        public MapEditorControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Sets the source to display
        /// </summary>
        /// <param name="Path">Full path to image</param>
        public void SetMapImagePath(string Path)
        {
            // An empty path clears both the path and the image and returns before any file or
            // registry access. The marker coordinates are left as they are.
            if (Path == "")
            {
                _MapImagePath = "";
                _MapImage = null;
                pictureBox1.Refresh();
                return;
            }

            // A failed load, a missing or unreadable file among them, leaves the previous image and
            // path in place and only sets a message, so an old map can still show under the error
            // text.
            bool loaded = false;
            string extension = System.IO.Path.GetExtension(Path);
            Image i = null;
            try
            {
                i = Image.FromFile(Path);
                _MapImagePath = Path;
                if (_MapImage != null) _MapImage.Dispose();
                MapImage = i;
                msg = "";
                loaded = true;
            }
            catch (OutOfMemoryException)
            {
                loaded = false;
            }
            catch (System.IO.IOException)
            {
                loaded = false;
            }
            if (!loaded)
            {
                //test to see if expecting flash
                if (LookUpMimeType(extension).ToLower() == "application/x-shockwave-flash")
                {
                    msg = "Flash Maps not supported directly here. See Help for info.";
                }
                else
                {
                    msg = "Invalid Image Format";
                }
            }
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Determines the MIME type, given a file extension such as .SWF
        /// </summary>
        /// <param name="extension">eg ".SWF"</param>
        /// <returns>MIME content type as string, eg "application/x-shockwave-flash"; empty if not found</returns>
        private string LookUpMimeType(string extension)
        {
            // Searches every content type under the registry MIME database for one whose Extension
            // value matches. The comparison is case-sensitive, so ".SWF" and ".swf" only match if
            // the registry stores that exact case.
            Microsoft.Win32.RegistryKey RK =
                    Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type");

            foreach (string keyname in RK.GetSubKeyNames())
            {
                Microsoft.Win32.RegistryKey subKey = RK.OpenSubKey(keyname);
                object subKeyExtension = subKey.GetValue("Extension");
                subKey.Close();
                if (extension.Equals(subKeyExtension))
                {
                    RK.Close();
                    return keyname;
                }
            }

            RK.Close();
            return "";
        }

        /// <summary>
        /// Image that displays
        /// </summary>
        public Image MapImage
        {
            get { return _MapImage; }
            set {
                _MapImage = value;
                // The marker keeps its place on the source image, so it is scaled to the new one.
                PlaceIconFromSourceCoordinates(_Coords);
            }
        }

        /// <summary>
        /// Get/Set the Source Coordinates for the marker.
        /// NB the Source Coordinates are expressed in terms of 
        /// the original size of the source image
        /// </summary>
        public PointF Coordinates
        {
            // These coordinates are in the pixels of the full-size source image, not the control.
            // Client coordinates are derived from them on set, on load and on every resize.
            get { return _Coords; }
            set
            {
                _Coords = value;

                //ReScale to Client Coordinates, then Refresh
                PlaceIconFromSourceCoordinates(_Coords);

            }
        }

        /// <summary>
        /// Get/Set the colour of the Marker. Defaults to Yellow
        /// </summary>
        public Color MarkerColour
        {
            get { return _MarkerColor; }
            set
            {
                _MarkerColor = value;
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Calculates the current scale factor (i.e. scaled size / original size)
        /// </summary>
        /// <returns>Point containing X, Y width and height scale factor. Point(1,1) default or on error</returns>
        private PointF GetScaleFactor()
        {
            if (_MapImage != null)
            {
                // The scale is the client size divided by the image size, per axis. A 400x300
                // client over an 800x600 image gives (0.5, 0.5). The axes are independent, so the
                // ratio can differ between X and Y.
                float W, H;
                Rectangle r = pictureBox1.ClientRectangle;

                W = ((float)r.Width / (float)_MapImage.Width);  //scale factor (scaled/orig) width
                H = ((float)pictureBox1.ClientRectangle.Height) / ((float)_MapImage.Height);

                return new PointF(W, H);
            }

            // With no image the scale is 1:1, so client and source coordinates are the same until
            // an image is set.
            return new PointF(1, 1);
        }

        /// <summary>
        /// Positions the marker on the screen, based on source coordinate location
        /// </summary>
        /// <param name="IconLocation">Location of marker on source image</param>
        private void PlaceIconFromSourceCoordinates(PointF IconLocation)
        {
            PointF ClientCoords;

            PointF ScaleFactor = GetScaleFactor();

            // Source to client: source (200,100) at scale (0.5,0.5) gives client (100,50).
            ClientCoords = new PointF(IconLocation.X * ScaleFactor.X, IconLocation.Y * ScaleFactor.Y);

            _ClientCoords = ClientCoords;

            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Places the Marker in new location, based upon click on pictureBox.  Recalculates desired source image location
        /// </summary>
        /// <param name="IconLocation">Marker position in client coordinates</param>
        private void PlaceIconFromClientCoordinates(PointF IconLocation)
        {
            PointF PictureCoords;

            PointF ScaleFactor = GetScaleFactor();

            // Client to source divides by the scale. A click at (100,50) at scale (0.5,0.5) stores
            // source (200,100). A zero-sized client rectangle gives a zero scale, and the division
            // then yields infinity.
            PictureCoords = new PointF(IconLocation.X / ScaleFactor.X, IconLocation.Y / ScaleFactor.Y);
            _Coords = PictureCoords;
            // The click point is stored as it is, rather than recomputed from the source point, so
            // the marker appears exactly where the user clicked.
            _ClientCoords = IconLocation;

            pictureBox1.Invalidate();
        }

        private void MapEditorControl_Load(object sender, EventArgs e)
        {
            //place icon

            PlaceIconFromSourceCoordinates(_Coords);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // This scale factor is not used while painting; the marker position comes from
            // _ClientCoords, which was computed earlier.
            PointF ScaleFactor = GetScaleFactor();
            if (_MapImage != null)
            {
                // The image is stretched over the whole client rectangle; a partial repaint only
                // draws the invalidated part of it.
                e.Graphics.DrawImage(_MapImage, pictureBox1.ClientRectangle);
            }
            if (msg != "")
            {
                e.Graphics.DrawString(msg, DefaultFont, Brushes.Black, new PointF(0, 0));
            }

            // The marker is drawn even when there is no image, at whatever client point was last
            // computed.
            PointF marker = new PointF(_ClientCoords.X, _ClientCoords.Y);

            Pen p = new Pen(_MarkerColor, 2);

            //draw target
            e.Graphics.DrawEllipse(p
                , marker.X - DEFAULT_MARKER_SIZE / 2
                , marker.Y - DEFAULT_MARKER_SIZE / 2
                , DEFAULT_MARKER_SIZE
                , DEFAULT_MARKER_SIZE);
            e.Graphics.DrawEllipse(p
                , marker.X - DEFAULT_MARKER_SIZE
                , marker.Y - DEFAULT_MARKER_SIZE
                , DEFAULT_MARKER_SIZE * 2
                , DEFAULT_MARKER_SIZE * 2);
            p.Dispose();
        }

        /// <summary>
        /// Only a click sets new source coordinates. Resize and load only recompute the client
        /// position from the stored source point.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            PointF NewMarkerPosition = new PointF(e.X, e.Y);
            PlaceIconFromClientCoordinates(NewMarkerPosition);
        }

        /// <summary>
        /// After a resize the scale changes, so the same source point is mapped to a new client
        /// position. This keeps the marker fixed on the same spot of the map.
        /// </summary>
        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            PlaceIconFromSourceCoordinates(_Coords);

        }
    }
}
