// Stands in for the Windows Phone 8 platform: System.Windows and its controls, shapes, input and navigation.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; internal set; }

        public FrameworkElement RootVisual { get; set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            // Unlike the platform's XAML parser, which throws on unknown members, this stub skips
            // attached properties, values in braces and property elements, and silently ignores
            // attributes that match no event or property.
            Build(Resource(Assembly.Load(parts[0]), parts[1]), (FrameworkElement)component, component);
        }

        internal static XElement Resource(Assembly assembly, string name)
        {
            return XDocument.Load(assembly.GetManifestResourceStream(name)).Root;
        }

        static void Build(XElement xaml, FrameworkElement element, object component)
        {
            foreach (var attribute in xaml.Attributes())
            {
                var name = attribute.Name.LocalName;
                var value = attribute.Value;
                if (attribute.Name == X + "Name")
                    element.Name = value;
                else if (attribute.Name.Namespace == XNamespace.None && !name.Contains('.') && !value.StartsWith("{"))
                {
                    var handled = element.GetType().GetEvent(name);
                    var property = element.GetType().GetProperty(name);
                    if (handled != null)
                        handled.AddEventHandler(element, Delegate.CreateDelegate(handled.EventHandlerType, component, value));
                    else if (property != null)
                        property.SetValue(element, Parse(property.PropertyType, value));
                }
            }
            foreach (var child in xaml.Elements().Where(child => !child.Name.LocalName.Contains('.')))
            {
                var childElement = (FrameworkElement)Activator.CreateInstance(TypeOf(child.Name));
                childElement.Parent = element;
                element.Children.Add(childElement);
                Build(child, childElement, component);
            }
        }

        static Type TypeOf(XName name)
        {
            var spaces = name.NamespaceName.StartsWith("clr-namespace:")
                ? new[] { name.NamespaceName.Substring(14).Split(';')[0] }
                : new[] { "System.Windows.Controls", "System.Windows.Shapes" };
            // Unlike the platform, which loads the assembly named in a clr-namespace, this stub
            // looks up every type only in its own assembly.
            return spaces.Select(space => typeof(Application).Assembly.GetType(space + "." + name.LocalName)).First(type => type != null);
        }

        static object Parse(Type type, string value)
        {
            if (type.IsEnum)
                return Enum.Parse(type, value);
            if (type != typeof(Brush))
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            var argb = value[0] == '#' ? Convert.ToUInt32(value.Substring(1), 16) : (uint)System.Drawing.Color.FromName(value).ToArgb();
            return new SolidColorBrush(Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
        }

        /// <summary>
        /// Unlike the platform, which ends the process, this stub only clears Current and the
        /// simulated clock's pending work.
        /// </summary>
        public void Terminate()
        {
            Current = null;
            Threading.Clock.Clear();
        }
    }

    public class FrameworkElement
    {
        internal readonly List<FrameworkElement> Children = new List<FrameworkElement>();
        internal FrameworkElement Parent;

        public string Name { get; set; }
        public Visibility Visibility { get; set; }
        public Transform RenderTransform { get; set; }
        public Projection Projection { get; set; }

        public event EventHandler<GestureEventArgs> Tap;
        public event EventHandler<ManipulationCompletedEventArgs> ManipulationCompleted;

        internal bool HandlesManipulation => ManipulationCompleted != null;

        internal void RaiseTap()
        {
            Tap?.Invoke(this, new GestureEventArgs());
        }

        internal void RaiseManipulationCompleted(double velocity)
        {
            ManipulationCompleted(this, new ManipulationCompletedEventArgs { FinalVelocities = new ManipulationVelocities { LinearVelocity = new Point(velocity, 0) } });
        }

        public object FindName(string name)
        {
            return Name == name ? this : Children.Select(child => child.FindName(name)).FirstOrDefault(found => found != null);
        }
    }

    public enum Visibility { Visible, Collapsed }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class SizeChangedEventArgs : RoutedEventArgs
    {
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan)
        {
            TimeSpan = timeSpan;
        }

        public TimeSpan TimeSpan { get; }
    }

    public sealed class PropertyPath
    {
        public PropertyPath(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public Brush Background { get; set; }
    }

    public class Grid : Panel
    {
    }

    public class Canvas : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Border : FrameworkElement
    {
    }

    public class ScrollViewer : FrameworkElement
    {
    }

    public class ItemsControl : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public event EventHandler<RoutedEventArgs> Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Page : FrameworkElement
    {
        public Navigation.NavigationService NavigationService { get; internal set; }

        protected internal virtual void OnNavigatedTo(Navigation.NavigationEventArgs e)
        {
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Shapes
{
    public class Path : FrameworkElement
    {
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }

    public class ManipulationStartedEventArgs : RoutedEventArgs
    {
    }

    public class ManipulationDeltaEventArgs : RoutedEventArgs
    {
    }

    public class ManipulationCompletedEventArgs : RoutedEventArgs
    {
        public ManipulationVelocities FinalVelocities { get; internal set; }
    }

    public class ManipulationVelocities
    {
        public Point LinearVelocity { get; internal set; }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }

        public void GoBack()
        {
            frame.GoBack();
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
    }
}
