/*
 * The window of the shared notification: the header, sub-header and content of
 * GeneralNotificationViewModel.WindowContent, each content shown through its data template.
 */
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
