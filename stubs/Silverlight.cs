// Stand-in for the Silverlight runtime: only the members that the program calls. It renders
// nothing and has no binding engine. Application.Start() and Run(Action) play the plug-in's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// A plain property here, whereas Silverlight lets RootVisual be set only once.
        /// </summary>
        public UIElement RootVisual { get; set; }

        // Creates each element of the view that has an x:Name and registers it with the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var path = resourceLocator.OriginalString;
            var name = path.Substring(path.IndexOf("component/") + "component/".Length);
            var view = XDocument.Load(component.GetType().Assembly.GetManifestResourceStream(name));
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            foreach (var element in view.Descendants().Where(e => e.Attribute(x + "Name") != null))
            {
                ((FrameworkElement)component).Names[element.Attribute(x + "Name").Value] = Markup.XamlReader.Create(element.Name.LocalName);
            }
        }

        public void Start()
        {
            Run(() => Startup?.Invoke(this, new StartupEventArgs()));
        }

        // Runs code as the plug-in would, then what the dispatcher queued.
        public void Run(Action action)
        {
            try
            {
                action();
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
            Deployment.Current.Dispatcher.RunQueued();
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object DataContext { get; set; }

        public object FindName(string name)
        {
            return Names.GetValueOrDefault(name);
        }
    }

    public class DataTemplate
    {
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        readonly Queue<Action> queued = new Queue<Action>();

        /// <summary>
        /// Silverlight returns a DispatcherOperation and runs the action later on the UI thread;
        /// here the action is only queued and runs when Application.Run drains the queue.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            queued.Enqueue(action);
        }

        internal void RunQueued()
        {
            while (queued.Count > 0)
            {
                queued.Dequeue()();
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class ChildWindow : FrameworkElement
    {
        /// <summary>
        /// Setting DialogResult closes a Silverlight ChildWindow; here the value is only stored.
        /// </summary>
        public bool? DialogResult { get; set; }

        /// <summary>
        /// Empty here; in Silverlight, Show opens the window as a modal overlay.
        /// </summary>
        public void Show()
        {
        }
    }

    public class DataGrid : FrameworkElement
    {
        public List<DataGridColumn> Columns { get; } = new List<DataGridColumn>();
    }

    public class DataGridColumn
    {
        public object Header { get; set; }
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellTemplate { get; set; }
    }
}

namespace System.Windows.Markup
{
    public static class XamlReader
    {
        // Returns a new instance of the stand-in type named by the root element.
        public static object Load(string xaml)
        {
            return Create(XDocument.Parse(xaml).Root.Name.LocalName);
        }

        internal static object Create(string typeName)
        {
            return Activator.CreateInstance(typeof(XamlReader).Assembly.GetTypes().First(t => t.Name == typeName));
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // A browser reports a script error; this writes the script to standard error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}
