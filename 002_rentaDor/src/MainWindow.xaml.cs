/*
 * Sets up the main inventory window: theme and Telerik localization, the XAML, disabled animations
 * and a static navigation service shared with other code. Once loaded, it puts the hosting window
 * in the taskbar with the application icon.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Animation;

namespace rentaDor
{
    ///<summary>
    /// Логика взаимодействия для MainWindow.xaml
    ///</summary>
    public partial class MainWindow : RadWindow
    {
        /// <summary>
        /// Element fields such as MainFrame are used only after InitializeComponent, since the XAML
        /// creates them.
        /// </summary>
        public MainWindow()
        {
            // 1. Set theme.
            StyleManager.ApplicationTheme = new Windows8Theme();

            // 2. Set connection among radControls langauge and static application langauge
            Telerik.Windows.Controls.LocalizationManager.Manager = new Telerik.Windows.Controls.LocalizationManager { ResourceManager = Localization.RadDataFilterResources.ResourceManager };

            // 3. standart.
            InitializeComponent();

            // 4. Disable animations.
            MainWindowInventory.SetValue(AnimationManager.IsAnimationEnabledProperty, false);

            // 5. Set static navigation service to main window.
            Helpers.Navigation.Service = MainFrame.NavigationService;

            // 6. Set loaded handler.
            this.Loaded += MainWindowInventory_Loaded;
        }

        private void MainWindowInventory_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs only when a WPF Window hosts this control; otherwise the taskbar setting and
            // icon stay unchanged.
            if (Parent is Window)
            {
                ((Window)Parent).ShowInTaskbar = true;
                ((Window)Parent).Icon = BitmapFrame.Create(new Uri("pack://application:,,,/Images/rentaDor.ico"));
            }
        }
    }
}
