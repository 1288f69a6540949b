/*
 * Adds a picture page under button 400 and three picture items listed beside it. Each item is made
 * by drawing a bitmap and saving it as a file in the temp folder, and the item carries that path.
 * The list populate handler answers only for button 400 and hands back the same three item objects
 * on every call. The tool bar offers Copy, which calls the page's clipboard copy.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using XConsoleControl;

namespace XConsoleExample
{
    internal partial class MainForm
    {
        /// <summary>
        /// This is kept in a field because the tool bar handlers reach the page after setup
        /// returns.
        /// </summary>
        private PicturePageCom picturePage;

        /// <summary>
        /// A picture page beside a list of picture items whose masters are files written at start.
        /// </summary>
        partial void AddPicturePage(NavigationBarButtons buttons)
        {
            picturePage = new PicturePageCom();
            picturePage.EnableClose = true;
            picturePage.FitImage = true;
            picturePage.ShowImageInfo = true;
            picturePage.PictureToolBarPopulate += PicturePage_PictureToolBarPopulate;
            picturePage.PictureToolBarButtonClick += PicturePage_PictureToolBarButtonClick;
            buttons.Add(new NavigationBarButton { Id = 400, Name = "Pictures", ListWidth = 220, ListDarkColor = true, PageCom = picturePage });

            // The items, and their files, are made once here. Every populate call adds these same
            // objects rather than new ones.
            NavigationListItem[] pictures = {
                CreatePictureItem("P1", "Sunset", Color.OrangeRed, Color.MidnightBlue),
                CreatePictureItem("P2", "Meadow", Color.LightSkyBlue, Color.ForestGreen),
                CreatePictureItem("P3", "Sea", Color.White, Color.Teal) };
            console.NavigationListPopulate += (items, button, filterCode, searchText) =>
            {
                if (button.Id != 400) return;
                foreach (NavigationListItem picture in pictures)
                    items.Add(picture);
            };
        }

        /// <summary>
        /// Writes a picture (a sky over a ground and a sun) and returns its item.
        /// </summary>
        private static NavigationListItem CreatePictureItem(string code, string title, Color top, Color bottom)
        {
            // The same code always gives the same file name, so each run overwrites the file
            // written by the one before.
            string file = Path.Combine(Path.GetTempPath(), "XConsoleExample_" + code + ".png");
            using (Bitmap bitmap = new Bitmap(640, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // A vertical gradient runs from the top color to the bottom color over the whole
                // 640 by 400 area. The sun is a 120-pixel circle at 420, 60, and the ground is the
                // bottom 80 pixels, from y 320.
                using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, 640, 400), top, bottom, LinearGradientMode.Vertical))
                    g.FillRectangle(brush, 0, 0, 640, 400);
                g.FillEllipse(Brushes.Gold, 420, 60, 120, 120);
                g.FillRectangle(Brushes.SaddleBrown, 0, 320, 640, 80);
                g.DrawString(title, new Font(FontFamily.GenericSansSerif, 28), Brushes.White, 20, 20);
                // The file is saved inside the using blocks, while the bitmap is still undisposed.
                bitmap.Save(file);
            }
            // The same path goes into both Subtitle and MasterReferences.
            return new NavigationListItem { ItemCode = code, Title = title, Subtitle = file, MasterReferences = file };
        }

        private void PicturePage_PictureToolBarPopulate()
        {
            Print("PictureToolBarPopulate");
            ActionBarButtons actions = new ActionBarButtons();
            actions.Add(new ActionBarButton { Id = 401, Text = "Copy", Visible = true, Enabled = true });
            actions.Add(new ActionBarButton { Id = 402, Text = "More", Visible = true, Enabled = true });
            // Properties has ParentId 402, which places it under More.
            actions.Add(new ActionBarButton { Id = 403, ParentId = 402, Text = "Properties", Visible = true, Enabled = true });
            picturePage.Actions = actions;
        }

        private void PicturePage_PictureToolBarButtonClick(int actionId)
        {
            Print("PictureToolBarButtonClick " + actionId);
            // Only Copy has an action. Ids 402 and 403 are just printed.
            if (actionId == 401)
                picturePage.CopyImageToClipboard();
        }
    }
}
