/*
 * The sign-in and registration window over AuthorisationViewModel; its exit command, a sign-in and a
 * registration that the service accepts close it.
 */
using System.Windows;
using System.Windows.Controls;
using rentaDor.Model;
using rentaDor.ViewModel;

namespace rentaDor.View.Modal
{
    public partial class Authorisation
    {
        public Authorisation()
        {
            InitializeComponent();
            DataContext = new AuthorisationViewModel { CloseAction = Close, ResultMessage = success => { if (success) Close(); } };
        }

        /// <summary>
        /// A password box can't be bound: each box hands its text to the form's data in its Tag.
        /// </summary>
        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            ((RegistrationData)box.Tag).Password = box.Password;
        }
    }
}
