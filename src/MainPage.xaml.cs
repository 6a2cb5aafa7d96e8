/*
 * Adds tiles to a Telerik tile view on each button click and keeps each tile's fluid content in
 * step with the tile's state. The click handler builds a tile whose fluid content control shows a
 * text label as normal content and a scrollable stack of four colored squares as large content.
 * The state handler then maps maximized, minimized and restored tiles onto the large, small and
 * normal fluid states.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using System.Linq;

namespace Test
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // Count is read before Add, so the first tile is "Item 0" with number 0, the next
            // "Item 1", and so on.
            myTileView.Items.Add(
                BuildTileViewItem(
                    string.Concat("Item ", myTileView.Items.Count),
                    myTileView.Items.Count));
        }

        private RadTileViewItem BuildTileViewItem(string jobName, int itemNumber)
        {
            RadTileViewItem item;

            item = new RadTileViewItem();

            item.Header = jobName;

            // With manual change mode, the State set here and in the tile state handler picks
            // which content is shown; each switch animates over two seconds.
            RadFluidContentControl fluidContentControl = new RadFluidContentControl()
            {
                ContentChangeMode = ContentChangeMode.Manual,
                State = FluidContentControlState.Normal,
                TransitionDuration = new TimeSpan(0, 0, 2),
            };

            TextBlock textBlock = new TextBlock() { Text = jobName };
            Border border = new Border() { Child = textBlock };
            fluidContentControl.Content = border;

            // Names carry a space and the item number, such as "stkPnlJob 2" for the third tile.
            StackPanel layoutJobPost = new StackPanel() { Name = String.Concat("stkPnlJob ", itemNumber), };

            layoutJobPost.Children.Add(new Grid() { Width = 100, Height = 100, Background = new SolidColorBrush(Colors.Orange) });
            layoutJobPost.Children.Add(new Grid() { Width = 100, Height = 100, Background = new SolidColorBrush(Colors.Red) });
            layoutJobPost.Children.Add(new Grid() { Width = 100, Height = 100, Background = new SolidColorBrush(Colors.Purple) });
            layoutJobPost.Children.Add(new Grid() { Width = 100, Height = 100, Background = new SolidColorBrush(Colors.Blue) });

            // Automatic scroll bars let the four 100-pixel squares, 400 pixels tall in all, scroll
            // when the tile is too small to show them.
            var scrollViewer = new ScrollViewer() { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, Name = String.Concat("LayoutJobPost ", itemNumber), Content = layoutJobPost };
            fluidContentControl.LargeContent = new Border() { Child = scrollViewer };

            item.Content = fluidContentControl;

            return item;
        }

        private void myTileView_TileStateChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Events whose original source is not a tile are ignored.
            RadTileViewItem changedItem = e.OriginalSource as RadTileViewItem;

            if (changedItem != null)
            {
                // The first fluid content control in the tile's visual tree is used; if there is
                // none, nothing changes.
                RadFluidContentControl fluidContentControl = changedItem.ChildrenOfType<RadFluidContentControl>().FirstOrDefault();
                if (fluidContentControl != null)
                {
                    switch (changedItem.TileState)
                    {
                        case TileViewItemState.Maximized:
                            fluidContentControl.State = FluidContentControlState.Large;
                            break;
                        case TileViewItemState.Minimized:
                            fluidContentControl.State = FluidContentControlState.Small;
                            break;
                        case TileViewItemState.Restored:
                            fluidContentControl.State = FluidContentControlState.Normal;
                            break;
                        // Any other tile state leaves the fluid state as it was.
                        default:
                            break;
                    }

                }
            }
        }
    }
}
