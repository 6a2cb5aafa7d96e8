// What the markup compiler would generate from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Test
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadTileView myTileView;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/Test;component/MainPage.xaml", UriKind.Relative));
            LayoutRoot = (Grid)FindName("LayoutRoot");
            myTileView = (RadTileView)FindName("myTileView");
        }
    }
}
