/*
 * A grid view that holds a selection colour and its own current cell in fields.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


internal class CellHighlightGridView : ScrollGridView {
	private System.Drawing.Color selection_color;
	private int back_data_row_index;
	private System.Windows.Forms.DataGridViewCell current_cell;

	public Color SelectionColor {
		set {
			selection_color = value;
		}
	}

	/// <summary>
	/// Hides the grid's CurrentCell, so setting it never moves the grid's own current cell.
	/// </summary>
	public new DataGridViewCell CurrentCell {
		get {
			return current_cell;
		}
		set {
			current_cell = value;
		}
	}
}
