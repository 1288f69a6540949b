/*
 * Declares the COM-visible contract for the start page. Thirteen of its properties are write-only,
 * among them the groups, commands, images, most colours and alphas, column width, font size,
 * design, title and subtitle. Actions, BkColorRGB, GradientColorRGB, ListStyle, EnableClose and
 * FullScreen can also be read back. RefreshCommandBar is its only method.
 */
using System;
using System.Runtime.InteropServices;

namespace XConsoleControl
{
    /// <summary>
    /// Interface to <see cref="StartPageCom"/> class.
    /// </summary>
    [Guid("CDEE06F5-A52C-4475-8490-5C84EA87CF31"), ComVisible(true)]
    public interface IStartPage
    {
        ButtonGroups Groups { set; }
        CommandBarButtons Commands { set; }
        ActionBarButtons Actions { get; set; }
        ImageView BkImage { set; }
        Int32 BkColorRGB { get; set; }
        Int32 GradientColorRGB { get; set; }
        Int32 SelectColorRGB { set; }
        Int32 TextColorRGB { set; }
        /// <summary>
        /// Both alpha values are Bytes, limited to 0 through 255, and kept apart from the Int32
        /// colour values.
        /// </summary>
        Byte AlphaGradient { set; }
        Byte AlphaValue { set; }
        Int32 ColumnWidth { set; }
        Int32 FontSize { set; }
        Int32 BackgroundDesign { set; }
        String Title { set; }
        HeaderBarItems Subtitle { set; }
        ImageView TitleImage { set; }
        Boolean ListStyle { get; set; }
        Boolean EnableClose { get; set; }
        Boolean FullScreen { get; set; }

        void RefreshCommandBar();
    }
}
