/*
 * The window of the shared notification: the header, sub-header and content of
 * GeneralNotificationViewModel.WindowContent, each content shown through its data template. It
 * closes only when its view model closes it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using rentaDor.Model;

namespace rentaDor.View.Notifications
{
    public partial class GeneralNotificationView
    {
        public GeneralNotificationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by GeneralNotificationViewModel.Close(); a close asked for through the window itself
        /// (Alt+F4, the system menu) is refused. The application's shutdown closes it regardless.
        /// </summary>
        public bool ClosedByViewModel { get; set; }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = !ClosedByViewModel;
            base.OnClosing(e);
        }

        /// <summary>
        /// A password box can't be bound: the sign-in and registration boxes hand their text to the
        /// form's data in their Tag.
        /// </summary>
        private void RegistrationPasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            ((RegistrationData)box.Tag).Password = box.Password;
        }
    }
}
