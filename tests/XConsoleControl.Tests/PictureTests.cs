/*
 * Exercises the picture page hosted in an XConsole. Each test builds a console whose one
 * navigation button shows a PicturePageCom, fills the list through NavigationListPopulate with
 * items whose MasterReferences name picture files, selects the first item and refreshes the image.
 * The helpers then press bar buttons through Ui.Click and read private fields by name. This lets
 * the tests check rotating and saving, the brightness and contrast editor, the format chosen from
 * a file extension, and stepping between items.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using XConsoleControl;
using Xunit;

public class PictureTests
{
    /// <summary>
    /// A console showing a picture page beside a list of items with these masters.
    /// </summary>
    private static PicturePageCom ShowPicturePage(params string[] masters)
    {
        XConsole console = new XConsole { Width = 900, Height = 600 };
        PicturePageCom pageCom = new PicturePageCom();
        NavigationBarButton button = new NavigationBarButton { Id = 400, Name = "Pictures", ListWidth = 200, PageCom = pageCom };
        console.NavigationBarButtons = new NavigationBarButtons { button };
        // The handler ignores its filter and search arguments and adds one item per master, using
        // the path as code, title and master reference, so the item code is what the viewer later
        // reports.
        console.NavigationListPopulate += (items, sender, filterCode, searchText) =>
        {
            foreach (string master in masters)
                items.Add(new NavigationListItem { ItemCode = master, Title = master, MasterReferences = master });
        };
        console.SelectNavigationBarButton(button);
        // masters[0] is read here, so at least one master must be given.
        console.SelectNavigationListItemByCode(masters[0]);
        pageCom.RefreshImage();
        return pageCom;
    }

    /// <summary>
    /// A 40 x 20 picture, red on the left and blue on the right.
    /// </summary>
    private static string WritePicture(string extension)
    {
        // A fresh GUID name in the temp folder keeps tests from sharing a file; the extension only
        // names the file, because the bitmap is always saved as PNG.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
        using (Bitmap bitmap = new Bitmap(40, 20))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.FillRectangle(Brushes.Red, 0, 0, 20, 20);
            g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
            bitmap.Save(file, ImageFormat.Png);
        }
        return file;
    }

    /// <summary>
    /// Matches on group as well as command because ActionPlus, ActionMinus and ActionBrightness
    /// appear in more than one group; with no match it throws, with the command as the message.
    /// </summary>
    private static ActionBarButtonEventArgs Button(ActionBar bar, string command, int group = 0)
    {
        foreach (ActionBarButtonEventArgs button in bar.Buttons)
        {
            if (button.Command == command && button.Group == group)
                return button;
        }
        throw new InvalidOperationException(command);
    }

    private static void Click(ActionBar bar, string command, int group = 0, int times = 1)
    {
        for (int i = 0; i < times; i++)
            Ui.Click(bar, Button(bar, command, group));
    }

    private static string SideBarEditText(ActionBar bar)
    {
        return (string)typeof(ActionBar).GetProperty("SideBarEditText").GetValue(bar);
    }

    [Fact]
    public void RotateAndSaveWritesTheTurnedPictureToTheMaster()
    {
        string file = WritePicture(".png");
        PicturePageCom pageCom = ShowPicturePage(file);
        ActionBar toolBar = Ui.Field<ActionBar>(pageCom.Page, "objSubCommandBar");

        Click(toolBar, "ActionRotateRight");
        Click(toolBar, "ActionSave");

        using (Bitmap saved = new Bitmap(file))
        {
            // Turning right swaps the sides, so 40 x 20 becomes 20 x 40; red at (10, 5) on top and
            // blue at (10, 35) below show that the left half went up, a clockwise turn.
            Assert.Equal(new Size(20, 40), saved.Size);
            Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(10, 5).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(10, 35).ToArgb());
        }
    }

    /// <summary>
    /// Brightness steps by 1 from -100 to 100; contrast, shown less 100, from -100 to 100.
    /// </summary>
    [Fact]
    public void BrightnessAndContrastStepWithinTheirLimits()
    {
        PicturePageCom pageCom = ShowPicturePage(WritePicture(".png"));
        ActionBar editBar = Ui.Field<ActionBar>(pageCom.Page, "objCommandBar");
        PictureViewer viewer = Ui.Field<PictureViewer>(pageCom.Page, "objViewBox");
        Click(Ui.Field<ActionBar>(pageCom.Page, "objSubCommandBar"), "ActionEditShow");

        // Opening the editor shows 0 and hides the first button. Each group 2 ActionPlus adds
        // 0.01, so one click gives 0.01, and 101 more would give 1.02 but stop at 1.0, shown as
        // 100.
        Click(editBar, "ActionBrightness");
        Assert.Equal("0", SideBarEditText(editBar));
        Assert.False(editBar.Buttons[0].Visible);
        Click(editBar, "ActionPlus", 2);
        Assert.Equal(0.01M, viewer.BrightnessPercentage);
        Click(editBar, "ActionPlus", 2, 101);
        Assert.Equal(1.0M, viewer.BrightnessPercentage);
        Assert.Equal("100", SideBarEditText(editBar));
        // 201 clicks down from 100 would pass -100; the value stops at -1.0.
        Click(editBar, "ActionMinus", 2, 201);
        Assert.Equal(-1.0M, viewer.BrightnessPercentage);
        Assert.Equal("-100", SideBarEditText(editBar));
        Click(editBar, "ActionBrightness", 2);
        Assert.Equal("", SideBarEditText(editBar));
        Assert.True(editBar.Buttons[0].Visible);

        Click(editBar, "ActionContrast");
        Assert.Equal("0", SideBarEditText(editBar));
        // Contrast uses group 3 and is held as 1 plus the shown value over 100: 100 shown gives
        // 2.0 and -100 gives 0.0.
        Click(editBar, "ActionPlus", 3, 101);
        Assert.Equal(2.0M, viewer.ContrastPercentage);
        Assert.Equal("100", SideBarEditText(editBar));
        Click(editBar, "ActionMinus", 3, 201);
        Assert.Equal(0.0M, viewer.ContrastPercentage);
        Assert.Equal("-100", SideBarEditText(editBar));
    }

    [Fact]
    public void SaveImageChoosesTheFormatFromTheExtension()
    {
        PicturePageCom pageCom = ShowPicturePage(WritePicture(".png"));
        // Case does not matter (.JPG saves as JPEG), and the unknown .xyz ends up as PNG; formats
        // are compared through their Guid.
        string[] extensions = { ".bmp", ".gif", ".JPG", ".tif", ".xyz" };
        ImageFormat[] formats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Tiff, ImageFormat.Png };

        for (int i = 0; i < extensions.Length; i++)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extensions[i]);
            pageCom.SaveImage(file);
            using (Image saved = Image.FromFile(file))
                Assert.Equal(formats[i].Guid, saved.RawFormat.Guid);
        }
    }

    /// <summary>
    /// Previous on the first item and next on the last keep the item; missing files show nothing.
    /// </summary>
    [Fact]
    public void NextAndPreviousStopAtTheEndsOfTheList()
    {
        // No files are written here; the code of the item held in the viewer's objListItem field
        // tells which item is shown.
        PicturePageCom pageCom = ShowPicturePage("first.png", "last.png");
        PictureViewer viewer = Ui.Field<PictureViewer>(pageCom.Page, "objViewBox");
        ActionBar navigation = Ui.Field<ActionBar>(viewer, "objToolBar");
        Func<string> shown = () => Ui.Field<NavigationListItem>(viewer, "objListItem").ItemCode;

        Click(navigation, "ActionPrevious");
        Assert.Equal("first.png", shown());
        Click(navigation, "ActionNext");
        Assert.Equal("last.png", shown());
        Click(navigation, "ActionNext");
        Assert.Equal("last.png", shown());
        Click(navigation, "ActionPrevious");
        Assert.Equal("first.png", shown());
    }
}
