using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


internal class CellHighlightGridView : ScrollGridView {
	private System.Drawing.Color back_color;
	private int back_data_row_index;
	private System.Windows.Forms.DataGridViewCell back_data_item;

	public Color SelectionColor {
		set {
			back_color = value;
		}
	}

	public new DataGridViewCell CurrentCell {
		get {
			return back_data_item;
		}
		set {
			back_data_item = value;
		}
	}
}
