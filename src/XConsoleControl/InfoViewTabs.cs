using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Resources;

namespace XConsoleControl {
	[ComVisible(true), ClassInterface (ClassInterfaceType.None), Guid ("97A3AB3F-9328-4fe9-BD72-C0F01D07A032") ]
	public partial class InfoViewTab : IInfoViewTab, ICloneable {
		/// <summary>
		/// Holds the tab's per-tab state. The shown members never read or write it, so anything
		/// that fills it does so elsewhere.
		/// </summary>
		private ImageView image;
		private List<TabState> columns;
		private int id;
		private int height;
		private string caption;
		private bool drawSeparator;
		private bool drawBadge;
		private string key;

		public int Id { get { return id; } set { id = value; } }
		public int Height { get { return height; } set { height = value; } }
		public string Caption { get { return caption; } set { caption = value; } }
		public bool DrawSeparator { get { return drawSeparator; } set { drawSeparator = value; } }
		public bool DrawBadge { get { return drawBadge; } set { drawBadge = value; } }
		public ImageView Image { get { return image; } set { image = value; } }

		/// <summary>
		/// Internal only, so COM hosts cannot see or set the key through the class interface.
		/// </summary>
		internal string Key {
			get { return key; }
			set { key = value; }
		}
	}
}

/// <summary>
/// Per-column visibility state for a tab. Index can be written but never read back through this
/// class.
/// </summary>
internal class TabState {
	private int index;
	private bool isVisible;
	private bool hideHeaderText;

	public bool IsVisible {
		get { return isVisible; }
		set { isVisible = value; }
	}

	internal int Index {
		set { index = value; }
	}
}
