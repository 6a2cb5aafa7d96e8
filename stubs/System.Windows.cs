// Stand-in for Silverlight's runtime and the hosting page: only what the project calls; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application() => Current = this;

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public List<object> Resources { get; } = [];
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // The plug-in's run: errors go to UnhandledException, and stop it unless handled.
        public void Run()
        {
            Startup?.Invoke(this, new StartupEventArgs());
            for (var queue = Deployment.Current.Dispatcher.Queue; queue.Count > 0;)
            {
                try
                {
                    queue.Dequeue()();
                }
                catch (Exception ex)
                {
                    var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
                    UnhandledException?.Invoke(this, args);
                    if (!args.Handled)
                    {
                        throw;
                    }
                }
            }
            Exit?.Invoke(this, EventArgs.Empty);
        }

        // The XAML reader: builds the markup that the URI names onto the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Build(component, XElement.Load(Assembly.Load(parts[0]).GetManifestResourceStream(parts[1])), component);
        }

        /// <summary>
        /// Unlike Silverlight's XAML parser, this reads only plain attributes converted by
        /// Enum.Parse or Convert.ChangeType, Grid.Row, events bound by name to methods of root,
        /// property elements, and children added to a list or set as Content; markup extensions and
        /// other attached properties are not understood.
        /// </summary>
        static object Build(object target, XElement element, object root)
        {
            var ns = element.Name.NamespaceName.Contains("telerik") ? "Telerik." : "System.";
            target ??= Activator.CreateInstance(typeof(Grid).Assembly.GetType(ns + "Windows.Controls." + element.Name.LocalName));
            var type = target.GetType();
            foreach (var a in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.LocalName != "Class"))
            {
                var name = a.Name.LocalName;
                var p = type.GetProperty(name);
                if (name == "Grid.Row")
                {
                    Grid.SetRow((UIElement)target, int.Parse(a.Value));
                }
                else if (type.GetEvent(name) is EventInfo ev)
                {
                    ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, root, a.Value));
                }
                else
                {
                    p.SetValue(target, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, a.Value) : Convert.ChangeType(a.Value, p.PropertyType));
                }
            }
            foreach (var child in element.Elements())
            {
                var property = child.Name.LocalName.Split('.');
                if (property.Length > 1)
                {
                    Build(type.GetProperty(property[1]).GetValue(target), child, root);
                }
                else if (((target as Panel)?.Children ?? target) is IList list)
                {
                    list.Add(Build(null, child, root));
                }
                else
                {
                    ((ContentControl)target).Content = Build(null, child, root);
                }
            }
            return target;
        }
    }

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum HorizontalAlignment { Left }

    public class UIElement
    {
        internal int Row;
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }

        public object FindName(string name) => Tree().FirstOrDefault(e => e.Name == name);

        internal IEnumerable<FrameworkElement> Tree() => Below().OfType<FrameworkElement>().SelectMany(e => e.Tree()).Prepend(this);

        internal virtual IEnumerable<object> Below() => [];
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class Dispatcher
    {
        internal Queue<Action> Queue = new();

        /// <summary>
        /// Only queues the action: unlike Silverlight, which runs it on the UI thread by itself,
        /// nothing runs here until Application.Run drains the queue in order.
        /// </summary>
        public void BeginInvoke(Action a) => Queue.Enqueue(a);
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }

        internal override IEnumerable<object> Below() => [Content];
    }

    public class UserControl : ContentControl { }

    public class ScrollViewer : ContentControl
    {
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
    }

    public enum ScrollBarVisibility { Auto }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = [];
        public Media.SolidColorBrush Background { get; set; }

        internal override IEnumerable<object> Below() => Children;
    }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = [];

        public static void SetRow(UIElement element, int value) => element.Row = value;
    }

    public class RowDefinition
    {
        public string Height { get; set; }
    }

    public class StackPanel : Panel { }

    public class Border : FrameworkElement
    {
        public UIElement Child { get; set; }

        internal override IEnumerable<object> Below() => [Child];
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class ItemsControl : FrameworkElement
    {
        public List<object> Items { get; } = [];

        internal override IEnumerable<object> Below() => Items;
    }
}

namespace System.Windows.Media
{
    using Color = System.Drawing.Color;

    public class SolidColorBrush(Color color)
    {
        /// <summary>
        /// A System.Drawing.Color, whose Name gives names such as Orange; Silverlight's Color holds
        /// only channel values and has no Name.
        /// </summary>
        public Color Color { get; } = color;
    }

    public static class Colors
    {
        public static Color Orange => Color.Orange;
        public static Color Red => Color.Red;
        public static Color Purple => Color.Purple;
        public static Color Blue => Color.Blue;
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new();
    }

    // No page or script engine here: standard error stands for the browser's script error.
    public class HtmlWindow
    {
        public void Eval(string code) => Console.Error.WriteLine(code);
    }
}

namespace System.Windows.Ink
{
    internal class Placeholder { }
}

namespace System.Windows.Media.Animation
{
    internal class Placeholder { }
}
