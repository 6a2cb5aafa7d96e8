// Stand-in for Telerik's controls: only what the project calls; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs { }
}

namespace Telerik.Windows.Controls
{
    public class RadButton : ContentControl
    {
        public event RoutedEventHandler Click;

        // Public so that the host can click.
        public void OnClick() => Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
    }

    public class RadTileView : ItemsControl
    {
        public event EventHandler<RadRoutedEventArgs> TileStateChanged;

        // Set by the host: maximizes a tile and minimizes the others; null restores all.
        public object MaximizedItem
        {
            get;
            set
            {
                field = value;
                foreach (RadTileViewItem tile in Items)
                {
                    var state = value == null ? TileViewItemState.Restored : tile == value ? TileViewItemState.Maximized : TileViewItemState.Minimized;
                    if (tile.TileState != state)
                    {
                        tile.TileState = state;
                        TileStateChanged?.Invoke(this, new RadRoutedEventArgs { OriginalSource = tile });
                    }
                }
            }
        }
    }

    public class RadTileViewItem : ContentControl
    {
        public object Header { get; set; }
        /// <summary>
        /// Here only MaximizedItem's setter changes it, raising TileStateChanged for each changed
        /// tile; Telerik's TileState can also be set directly.
        /// </summary>
        public TileViewItemState TileState { get; internal set; }
    }

    public enum TileViewItemState { Restored, Maximized, Minimized }

    public class RadFluidContentControl : ContentControl
    {
        public object LargeContent { get; set; }
        public ContentChangeMode ContentChangeMode { get; set; }
        public FluidContentControlState State { get; set; }
        public TimeSpan TransitionDuration { get; set; }

        // What it shows.
        internal override IEnumerable<object> Below() => [State == FluidContentControlState.Large ? LargeContent : Content];
    }

    public enum ContentChangeMode { Automatic, Manual }

    public enum FluidContentControlState { Small, Normal, Large }

    public static class ChildrenOfTypeExtensions
    {
        public static IEnumerable<T> ChildrenOfType<T>(this FrameworkElement element) => element.Tree().Skip(1).OfType<T>();
    }
}
