using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;

/// <summary>
/// PageCount bounds the preview's page stepping. It must be set once pages are known, or SkipNext
/// stops early.
/// </summary>
internal class PagedPrintDocument : PrintDocument {
	protected int pageCount;
	public int PageCount {
		get {
			return pageCount;
		}
		set {
			pageCount = value;
		}
	}

	/// <summary>
	/// Placeholder until the print preview issue: a copy of this document.
	/// </summary>
	public object ClonePrintDocument() {
		return MemberwiseClone();
	}
}
