using System.Collections.Generic;
using System.Drawing;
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
	/// A copy that prints the same pages with its own printer and page settings, so a print dialog
	/// that changes them leaves this document as it was. It prints through the standard controller,
	/// not through the preview's.
	/// </summary>
	public object ClonePrintDocument() {
		PagedPrintDocument objClone = (PagedPrintDocument)MemberwiseClone();
		objClone.PrinterSettings = (PrinterSettings)PrinterSettings.Clone();
		objClone.DefaultPageSettings = (PageSettings)DefaultPageSettings.Clone();
		objClone.DefaultPageSettings.PrinterSettings = objClone.PrinterSettings;
		objClone.PrintController = new StandardPrintController();
		return objClone;
	}

	/// <summary>
	/// The pages drawn on bitmaps, a pixel to a hundredth of an inch as on a printer, without a print
	/// controller: where no printer is installed PreviewPrintController refuses to start, and these
	/// are the pages the preview shows. Bounds is then the one page measure Mono gives: the area
	/// inside the margins, which are as wide on each side.
	/// </summary>
	internal Image[] DrawPages() {
		List<Image> lstPages = new List<Image>();
		Rectangle objMargins = DefaultPageSettings.Bounds;
		Rectangle objPage = new Rectangle(0, 0, objMargins.Right + objMargins.Left, objMargins.Bottom + objMargins.Top);
		PrintEventArgs objPrint = new PrintEventArgs();
		OnBeginPrint(objPrint);
		bool booMorePages = true;
		while (booMorePages) {
			Bitmap objImage = new Bitmap(objPage.Width, objPage.Height);
			objImage.SetResolution(100, 100);
			using (Graphics g = Graphics.FromImage(objImage)) {
				g.Clear(Color.White);
				PrintPageEventArgs objPrintPage = new PrintPageEventArgs(g, objMargins, objPage, DefaultPageSettings);
				OnPrintPage(objPrintPage);
				booMorePages = objPrintPage.HasMorePages;
			}
			lstPages.Add(objImage);
		}
		OnEndPrint(objPrint);
		return lstPages.ToArray();
	}
}
