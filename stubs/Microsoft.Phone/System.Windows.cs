// A stand-in for the phone's Silverlight runtime, with only the members that this app and its example call.
// It builds elements from the app's embedded .xaml, but does no layout and no drawing;
// MessageBox writes its text to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public Host Host { get; } = new Host();

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Loads the embedded .xaml that resourceLocator names ("/Assembly;component/File.xaml") into component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Xaml.Fill(component, Xaml.Read(Assembly.Load(parts[0]), parts[1]), component);
        }
    }

    public class Host
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> Names { get; } = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return Names.GetValueOrDefault(name);
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }

    /// <summary>
    /// The XAML loader: creates the elements of an embedded .xaml under its root, the component.
    /// </summary>
    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static XElement Read(Assembly assembly, string name)
        {
            using (var stream = assembly.GetManifestResourceStream(name))
                return XElement.Load(stream);
        }

        // Hooks target's events to the component's methods, registers each x:Name for the component's
        // FindName and adds the child elements. What has no member here is skipped.
        internal static void Fill(object target, XElement xaml, object component)
        {
            foreach (var attribute in xaml.Attributes())
            {
                if (attribute.Name == X + "Name")
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                else if (target.GetType().GetEvent(attribute.Name.LocalName) is EventInfo eventInfo)
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, attribute.Value));
            }
            foreach (var child in xaml.Elements())
            {
                var name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    // A property element: its items go to the list property of that name.
                    if (target.GetType().GetProperty(name.Substring(name.IndexOf('.') + 1))?.GetValue(target) is IList items)
                        foreach (var item in child.Elements())
                            items.Add(Create(item, component));
                }
                else if (target.GetType().GetProperty("Children")?.GetValue(target) is IList children)
                    children.Add(Create(child, component));
                else
                    target.GetType().GetProperty("Content").SetValue(target, Create(child, component));
            }
        }

        static object Create(XElement xaml, object component)
        {
            // The default xmlns holds System.Windows.Controls; a prefix names "clr-namespace:N;assembly=A".
            var xmlns = xaml.Name.NamespaceName == "http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                ? "clr-namespace:System.Windows.Controls;assembly=Microsoft.Phone"
                : xaml.Name.NamespaceName;
            var parts = xmlns.Substring("clr-namespace:".Length).Split(";assembly=");
            var element = Activator.CreateInstance(Type.GetType(parts[0] + "." + xaml.Name.LocalName + ", " + parts[1], true));
            Fill(element, xaml, component);
            return element;
        }
    }
}

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Button : FrameworkElement
    {
        public event RoutedEventHandler Click;

        /// <summary>
        /// Stands for a tap on the button.
        /// </summary>
        public void Tap()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public class NavigationFailedEventArgs : EventArgs
    {
    }

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}

// MainPage.xaml.cs has a using line for each of the next two namespaces and uses nothing in them.
// A namespace is in an assembly only where the assembly holds a type in it, hence these empty types.
namespace System.Windows.Ink
{
    internal class Unused
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Unused
    {
    }
}
