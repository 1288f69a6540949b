using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
		private List<int> columnWidths = new List<int>();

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

		/// <summary>
		/// The column layout in the order the Add...Column calls made it: a positive value is a
		/// fixed width in pixels, 0 a full-width column and -1 one of a set of equal-width columns
		/// that share the width left over.
		/// </summary>
		internal List<int> ColumnWidths {
			get { return columnWidths; }
		}

		public void AddFixedWidthColumn(int width) {
			columnWidths.Add(width);
		}

		public void AddFullWidthColumn() {
			columnWidths.Add(0);
		}

		public void AddEqualWidthColumns(int count) {
			for (int i = 0; i < count; i++)
				columnWidths.Add(-1);
		}

		/// <summary>
		/// The copy has its own image and column layout.
		/// </summary>
		public object Clone() {
			InfoViewTab objClone = (InfoViewTab)MemberwiseClone();
			objClone.image = image?.Clone();
			objClone.columnWidths = new List<int>(columnWidths);
			return objClone;
		}
	}

	[ComVisible(true), ClassInterface (ClassInterfaceType.None), Guid ("01CA99F9-7D2F-418D-8EA1-F3169EAFB4A9") ]
	public class InfoViewTabs : Collection<InfoViewTab>, IInfoViewTabs {
		/// <summary>
		/// The inherited GetEnumerator returns the generic enumerator, which does not match the
		/// interface's IEnumerator, so COM's For Each is served here.
		/// </summary>
		IEnumerator IInfoViewTabs.GetEnumerator() {
			return GetEnumerator();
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
