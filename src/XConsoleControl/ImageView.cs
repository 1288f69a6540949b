using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Resources;

namespace XConsoleControl {
	[ComVisible(true), Guid("FEBF039C-3DDF-46d9-927A-F975BD13090B"), ClassInterface(ClassInterfaceType.None)]
	public partial class ImageView : IImageView, IDisposable {
		private IntPtr hBitmap;
		private bool is_resource;
		private bool is_bitmap;
		private Color transparent_color;
		private Color bk_color;
		private string name;
		private string name_selected;
		private int height;
		private int width;
		private bool circular_view;
		private bool stretching;
		private bool fit_to_cell_width;
		private bool centered;
		private bool is_dirty;
		private float transparency;
		private Image image;
		private bool selected;

		/// <summary>
		/// Setting a name also marks the view as a resource image. To use a bitmap handle instead,
		/// set IsResource back to false after the name.
		/// </summary>
		public string Name {
			get { return name; }
			set {
				name = value;
				is_resource = true;
			}
		}
		public string NameSelected {
			get { return name_selected; }
			set { name_selected = value; }
		}
		public int Height {
			get { return height; }
			set { height = value; }
		}
		public int Width {
			get { return width; }
			set { width = value; }
		}
		public bool IsResource {
			get { return is_resource; }
			set { is_resource = value; }
		}
		public bool CircularView {
			get { return circular_view; }
			set { circular_view = value; }
		}
		public bool Centered {
			get { return centered; }
			set { centered = value; }
		}
		public bool Stretching {
			get { return stretching; }
			set { stretching = value; }
		}
		public bool FitToCellWidth {
			get { return fit_to_cell_width; }
			set { fit_to_cell_width = value; }
		}
		public float Transparency {
			get { return transparency; }
			set { transparency = value; }
		}
		public Color TransparentColor {
			get { return transparent_color; }
			set { transparent_color = value; }
		}
		public Color BkColor {
			get { return bk_color; }
			set { bk_color = value; }
		}
		internal bool IsDirty {
			get { return is_dirty; }
			set { is_dirty = value; }
		}

		// Interface defined properties.
		public int TransparentColorRGB {
			set { transparent_color = Color.FromArgb (value); }
			get { return transparent_color.ToArgb(); }
		}
		public int BkColorRGB {
			set { bk_color = Color.FromArgb (value); }
			get { return bk_color.ToArgb (); }
		}
		/// <summary>
		/// The handle is truncated to 32 bits by ToInt32. On a 64-bit process this throws
		/// OverflowException when the handle does not fit.
		/// </summary>
		public int HBitmap {
			set { hBitmap = new IntPtr(value); }
			get { return hBitmap.ToInt32 (); }
		}

		/// <summary>
		/// Returns a copy with its own Image, so disposing either view leaves the other intact.
		/// The bitmap handle is only a number and is shared.
		/// </summary>
		internal ImageView Clone () {
			ImageView objClone = (ImageView) MemberwiseClone ();
			objClone.image = (Image) image?.Clone ();
			return objClone;
		}

		/// <summary>
		/// The picture to draw: the resource of that name. A missing resource gives null, and
		/// nothing is drawn.
		/// </summary>
		internal Image GetImage () {
			if (image == null && is_resource && !string.IsNullOrEmpty (name)) {
				image = Bitmaps.ResourceManager.GetObject (System.IO.Path.GetFileNameWithoutExtension (name)) as Image;
			}
			return image;
		}

		/// <summary>
		/// Disposes the Image this view holds. The bitmap handle belongs to the host and is left
		/// alone.
		/// </summary>
		public void Dispose () {
			if (image != null) {
				image.Dispose ();
				image = null;
			}
		}
	}
}
