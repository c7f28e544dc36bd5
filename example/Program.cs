// Does the phone's part: starts the app on the page that its manifest names, types the three arguments
// (product number, name, category) into the page's boxes and taps Save.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using RepidDBLocalDemo;

var app = new App();
var manifest = XDocument.Load(typeof(App).Assembly.GetManifestResourceStream("Properties/WMAppManifest.xml"));
var startPage = (string)manifest.Descendants("DefaultTask").Single().Attribute("NavigationPage");
app.RootFrame.Navigate(new Uri("/" + startPage, UriKind.Relative));

var page = (FrameworkElement)app.RootFrame.Content;
((TextBox)page.FindName("Product_Id")).Text = args[0];
((TextBox)page.FindName("Product_Name")).Text = args[1];
((TextBox)page.FindName("Product_catory")).Text = args[2];
((Button)page.FindName("Saveinfor")).Tap();
