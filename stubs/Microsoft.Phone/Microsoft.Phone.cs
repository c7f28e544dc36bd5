// A stand-in for the phone's own runtime (Microsoft.Phone), with only the members that this app and its example call.
using System;
using System.Windows;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class PhoneApplicationFrame : UIElement
    {
        public object Content { get; private set; }

        public event NavigatedEventHandler Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        /// <summary>
        /// Shows a new page of the class that the app's embedded .xaml at source ("/File.xaml") names in x:Class.
        /// </summary>
        public void Navigate(Uri source)
        {
            try
            {
                var assembly = Application.Current.GetType().Assembly;
                var page = Xaml.Read(assembly, source.OriginalString.TrimStart('/'));
                Content = Activator.CreateInstance(assembly.GetType((string)page.Attribute(Xaml.X + "Class"), true));
            }
            catch (Exception)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return;
            }
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
