// Stand-in for Windows.UI.Xaml.Application, its .xaml loader and the Windows app host, which reads
// device events from standard input and prints the element tree, drawing nothing.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml
{
    public class Application
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application() => Current = this;
        public static Application Current { get; private set; }
        public event EventHandler<SuspendingEventArgs> Suspending;
        protected virtual void OnLaunched(LaunchActivatedEventArgs args) { }

        // What the host does on a launch and on a suspension.
        public void Launch(string arguments) => OnLaunched(new LaunchActivatedEventArgs(arguments));

        public SuspendingEventArgs Suspend()
        {
            var e = new SuspendingEventArgs();
            Suspending?.Invoke(this, e);
            return e;
        }

        /// <summary>
        /// Unlike the platform's Application.Start, which runs the app's message loop, this one
        /// fixes the view at portrait, full screen and 480 by 800 before the app is created, then
        /// launches with empty arguments.
        /// </summary>
        public static void Start(Action<object> callback)
        {
            var view = ApplicationView.GetForCurrentView();
            view.Orientation = ApplicationViewOrientation.Portrait;
            view.IsFullScreen = true;
            Window.Current.CoreWindow.Bounds = new(0, 0, 480, 800);
            // The callback gets null here, where the platform passes an
            // ApplicationInitializationCallbackParams object.
            callback(null);
            Current.Launch("");
            Print(Window.Current.Content, "");
            for (string line; (line = Console.ReadLine()) != null;)
            {
                var word = line.Split(' ');
                var bounds = Window.Current.CoreWindow.Bounds;
                switch (word[0])
                {
                    case "resize" when word.Length == 3 && double.TryParse(word[1], out var width) && double.TryParse(word[2], out var height):
                        Window.Current.Resize(width, height);
                        break;
                    case "rotate":
                        view.Orientation = view.Orientation == ApplicationViewOrientation.Portrait ? ApplicationViewOrientation.Landscape : ApplicationViewOrientation.Portrait;
                        Window.Current.Resize(bounds.Height, bounds.Width);
                        break;
                    case "fullscreen" or "windowed":
                        view.IsFullScreen = word[0] == "fullscreen";
                        Window.Current.Resize(bounds.Width, bounds.Height);
                        break;
                    case "launch":
                        Current.Launch(line.Substring(Math.Min(7, line.Length)));
                        break;
                    case "suspend":
                        Console.WriteLine("deferral completed: " + Current.Suspend().SuspendingOperation.DeferralCompleted);
                        break;
                    default:
                        Console.WriteLine("commands: resize W H, rotate, fullscreen, windowed, launch [arguments], suspend");
                        continue;
                }
                Print(Window.Current.Content, "");
            }
        }

        private static void Print(object element, string indent)
        {
            Console.Write(indent + element.GetType().Name);
            if (element is Frame frame)
            {
                Console.WriteLine(", window active: " + Window.Current.Visible);
                Print(frame.Content, indent + "  ");
            }
            else if (element is Page page)
            {
                Console.WriteLine();
                Print(page.Content, indent + "  ");
            }
            else if (element is Panel panel)
            {
                var color = (panel.Background as SolidColorBrush)?.Color;
                Console.WriteLine($" {panel.Name} {panel.Width}x{panel.Height} {panel.Visibility} {typeof(Colors).GetProperties().FirstOrDefault(p => p.GetValue(null).Equals(color))?.Name ?? "no background"}"
                    + $" row {panel.GetValue(Grid.RowProperty) ?? 0} column {panel.GetValue(Grid.ColumnProperty) ?? 0} {(panel as StackPanel)?.Orientation}"
                    + (panel is Grid grid && grid.RowDefinitions.Count > 0 ? $"columns {string.Join(" ", grid.ColumnDefinitions.Select(c => c.Width.Value))} rows {string.Join(" ", grid.RowDefinitions.Select(r => r.Height.Value))}" : ""));
                panel.Children.ForEach(child => Print(child, indent + "  "));
            }
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Build(component, XElement.Load(Path.Combine(AppContext.BaseDirectory, resourceLocator.AbsolutePath.TrimStart('/'))), component);
        }

        /// <summary>
        /// Of the attributes only x:Name is read, where the platform's XAML loader also sets
        /// property attributes such as Width or Background, markup extensions and event handlers.
        /// Child elements go to a property element, Panel.Children or Content.
        /// </summary>
        private static object Build(object component, XElement element, object target)
        {
            var name = element.Attribute(X + "Name")?.Value;
            if (name != null)
            {
                component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, target);
                (target as FrameworkElement)?.Name = name;
            }
            foreach (var child in element.Elements())
            {
                var property = child.Name.LocalName.Split('.');
                if (property.Length == 2)
                {
                    // A property element, such as Grid.ColumnDefinitions or Page.Resources.
                    var holder = target.GetType().GetProperty(property[1]).GetValue(target);
                    foreach (var item in child.Elements())
                    {
                        if (holder is IDictionary dictionary)
                        {
                            dictionary.Add(item.Attribute(X + "Key").Value, Create(component, item));
                        }
                        else
                        {
                            ((IList)holder).Add(Create(component, item));
                        }
                    }
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((UIElement)Create(component, child));
                }
                else
                {
                    target.GetType().GetProperty("Content").SetValue(target, Create(component, child));
                }
            }
            return target;
        }

        private static object Create(object component, XElement element)
        {
            var space = element.Name.NamespaceName;
            var type = typeof(Application).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName
                && (space.StartsWith("using:") ? t.Namespace == space.Substring(6) : t.Namespace.StartsWith("Windows.UI.Xaml")));
            return Build(component, element, Activator.CreateInstance(type));
        }
    }
}
