/*
 * Dialog model for registering or signing in. Initialize creates a fresh RegistrationData and
 * clears the error flag. Confirm hands that data to a Registration worker whose mode is taken from
 * the command parameter. Success closes the dialog; any exception keeps it open with IsError set.
 */
using System;
using System.Windows;
using rentaDor.Abstractions;
using rentaDor.Abstractions.Notifications;
using rentaDor.Helpers;
using rentaDor.Model;


namespace rentaDor.ViewModel.Notifications
{
    public class RegistrationViewModel : BaseNotificationContentViewModel
    {
        public RegistrationViewModel()
        {
            Initialize();
        }

        public sealed override void Initialize()
        {
            Registration = new RegistrationData(700);
            IsError = false;
            base.Initialize();
        }

        public bool IsError
        {
            get { return _isError; }
            set
            {
                _isError = value; 
                OnPropertyChanged("IsError");
            }
        }

        public RegistrationData Registration
        {
            get { return _registration; }
            set
            {
                _registration = value;
                OnPropertyChanged("Registration");
            }
        }

        public override void Confirm(object obj)
        {
            BeforeConfirmAction?.Invoke();

            // The mode is login when the parameter's text contains "Login" and registration
            // otherwise. A null parameter throws here, before the try block is reached.
            var isLogin = obj.ToString().Contains("Login");
            IRegistrationWork<RegistrationData> registration = new Registration(isLogin);
            
            try
            {
                // Any exception from the worker is treated as a failed attempt; its details are
                // discarded.
                registration.AuthorisationWork(_registration);
                IsError = false;
                Close();
            }
            catch (Exception)
            {
                IsError = true;
            }
            
            // Runs after both success and failure, once IsError already holds the outcome.
            AfterConfirmAction?.Invoke();
        }

        private bool _isError = false;
        private RegistrationData _registration;
    }
}
