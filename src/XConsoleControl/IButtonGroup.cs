/*
 * COM-visible contract for a button group with its own Id, a ButtonId, text, an image, a NewColumn
 * layout flag and Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="ButtonGroup"/> class.
    /// </summary>
    [Guid("A9FF2D66-DDFC-4C6A-B865-491ABFE1DDA4"), ComVisible(true)]
	public interface IButtonGroup
	{
		Int32 Id { get; set; }
		Int32 ButtonId { get; set; }
		String Text { get; set; }
		ImageView Image { get; set; }
		Boolean NewColumn { get; set; }

		Object Clone();
    }
}
