// What the markup compiler would generate from App.xaml.
using System;

namespace Test
{
    public partial class App
    {
        public void InitializeComponent()
        {
            LoadComponent(this, new Uri("/Test;component/App.xaml", UriKind.Relative));
        }
    }
}
