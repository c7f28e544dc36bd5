// On the phone the SDK's build writes this file from MainPage.xaml; nothing does that here, so it is kept by hand.
using System;
using System.Windows;
using System.Windows.Controls;

namespace RepidDBLocalDemo
{
    public partial class MainPage
    {
        internal TextBox Product_Id;
        internal TextBox Product_Name;
        internal TextBox Product_catory;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/RepidDBLocalDemo;component/MainPage.xaml", UriKind.Relative));
            Product_Id = (TextBox)FindName("Product_Id");
            Product_Name = (TextBox)FindName("Product_Name");
            Product_catory = (TextBox)FindName("Product_catory");
        }
    }
}
