using System.Windows.Markup;

// XAML files name the MahApps controls through this namespace URI (xmlns:controls).
[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
