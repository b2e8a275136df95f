/*
 * Adds a primary toolbar item that runs onClick when tapped.
 */
using System;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public class ToolbarUtil
    {
        public static void AddToolbarItem(Page page, Action onClick, string menuItemText, string imageName)
        {
            var pageToolbarsItems = page.ToolbarItems;
            // The icon file is empty on iOS and imageName on Android; on other platforms the
            // OnPlatform call throws.
            var toolbarItem = new ToolbarItem
            {
                Text = menuItemText,
                Order = ToolbarItemOrder.Primary,
                Priority = 1,
                Icon = new FileImageSource
                {
                    File = ExtDevice.OnPlatform("", imageName)
                },
                Command = new Command(() => { onClick.Invoke(); })
            };

            pageToolbarsItems.Add(toolbarItem);
        }
    }
}
