// On the phone the SDK's build writes this file from App.xaml; nothing does that here, so it is kept by hand.
using System;
using System.Windows;

namespace RepidDBLocalDemo
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/RepidDBLocalDemo;component/App.xaml", UriKind.Relative));
        }
    }
}
