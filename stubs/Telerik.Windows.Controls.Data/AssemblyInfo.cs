using System.Windows.Markup;

// XAML files name RadDataPager through this namespace URI (xmlns:telerik).
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
