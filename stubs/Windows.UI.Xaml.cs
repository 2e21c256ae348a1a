// Stand-in for the XAML runtime's element types that src/ calls: they hold values and raise events,
// and draw nothing. Application, with the host and the .xaml loader, is in Application.cs.
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Windows.UI.Xaml
{
    public enum Visibility { Visible, Collapsed }

    public record struct GridLength(double Value);

    public record WindowSizeChangedEventArgs(Size Size);

    public class ResourceDictionary : Dictionary<object, object> { }

    public class DependencyProperty { }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new();
        public void SetValue(DependencyProperty property, object value) => values[property] = value;
        /// <summary>
        /// An unset property gives null here, where the platform returns the property's default
        /// value, such as 0 for Grid.Row or 1 for Grid.RowSpan.
        /// </summary>
        public object GetValue(DependencyProperty property) => values.GetValueOrDefault(property);
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public ResourceDictionary Resources { get; } = new();
    }

    // The app's one window; the host sizes it and raises SizeChanged.
    public class Window
    {
        /// <summary>
        /// Settable here, where on the platform Window.Current has only a getter.
        /// </summary>
        public static Window Current { get; set; } = new();
        public UIElement Content { get; set; }
        public CoreWindow CoreWindow { get; } = new();
        public bool Visible { get; private set; }
        public event EventHandler<WindowSizeChangedEventArgs> SizeChanged;
        public void Activate() => Visible = true;

        public void Resize(double width, double height)
        {
            CoreWindow.Bounds = new(0, 0, width, height);
            SizeChanged?.Invoke(this, new WindowSizeChangedEventArgs(new Size(width, height)));
        }
    }
}

namespace Windows.UI.Xaml.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public class ColumnDefinition : DependencyObject
    {
        public GridLength Width { get; set; }
    }

    public class RowDefinition : DependencyObject
    {
        public GridLength Height { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new();
        public Brush Background { get; set; }
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty = new();
        public static readonly DependencyProperty ColumnProperty = new();
        public static readonly DependencyProperty RowSpanProperty = new();
        public static readonly DependencyProperty ColumnSpanProperty = new();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new();
        public List<RowDefinition> RowDefinitions { get; } = new();
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Page : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Frame : FrameworkElement
    {
        public int CacheSize { get; set; }
        public object Content { get; set; }
        public TransitionCollection ContentTransitions { get; set; }
        public event EventHandler<NavigationEventArgs> Navigated;

        /// <summary>
        /// Navigate here ignores the parameter, keeps no back stack and always returns true. Its
        /// NavigationEventArgs carries nothing, where the platform's holds the page, the parameter
        /// and the navigation mode.
        /// </summary>
        public bool Navigate(Type sourcePageType, object parameter)
        {
            Content = Activator.CreateInstance(sourcePageType);
            Navigated?.Invoke(this, new NavigationEventArgs());
            return true;
        }
    }
}

namespace Windows.UI.Xaml.Media
{
    public class Brush { }

    public class SolidColorBrush(Color color) : Brush
    {
        public Color Color { get; } = color;
    }
}

namespace Windows.UI.Xaml.Media.Animation
{
    public class Transition { }
    public class NavigationThemeTransition : Transition { }
    public class TransitionCollection : List<Transition> { }
}

namespace Windows.UI.Xaml.Navigation
{
    public class NavigationEventArgs : EventArgs { }
}

namespace Windows.UI.Xaml.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, string language);
        object ConvertBack(object value, Type targetType, object parameter, string language);
    }
}
