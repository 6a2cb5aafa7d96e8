// Does the browser plug-in's part: creates the application, queues a user's input and runs it.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Read only inside queued actions, which Run executes after raising Startup, so Page and
        /// TileView are not used before the application has started.
        /// </summary>
        static FrameworkElement Page => (FrameworkElement)Application.Current.RootVisual;
        static RadTileView TileView => (RadTileView)Page.FindName("myTileView");

        public static void Main()
        {
            var app = new Test.App();
            var dispatcher = Deployment.Current.Dispatcher;
            for (int i = 0; i < 3; i++)
            {
                // Three queued clicks on the page's first RadButton; in the tests each click adds
                // a tile, so Items[1] exists when the next action runs.
                dispatcher.BeginInvoke(() => Page.ChildrenOfType<RadButton>().First().OnClick());
            }
            dispatcher.BeginInvoke(() => Maximize(TileView.Items[1]));
            dispatcher.BeginInvoke(() => Maximize(null));
            app.Run();
        }

        // As a user's click on a tile's maximize button (null: restore).
        static void Maximize(object tile)
        {
            TileView.MaximizedItem = tile;
            foreach (RadTileViewItem item in TileView.Items)
            {
                var fluid = item.ChildrenOfType<RadFluidContentControl>().First();
                // Walks only what each control currently shows, so the printed texts and grid
                // colors change with the fluid State.
                var shown = item.ChildrenOfType<TextBlock>().Select(t => t.Text).Concat(item.ChildrenOfType<Grid>().Select(g => g.Background.Color.Name));
                Console.WriteLine($"{item.Header}: {item.TileState}, {fluid.State}, {string.Join(" ", shown)}");
            }
        }
    }
}
