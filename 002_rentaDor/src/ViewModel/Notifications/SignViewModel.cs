/*
 * Sign-in dialog model with the same flow as registration. A fresh RegistrationData is bound to
 * the form, and Confirm picks login or registration mode from the command parameter. It runs the
 * worker, closes on success and sets IsError on any exception. BeforeConfirmAction and
 * AfterConfirmAction bracket each attempt.
 */
using System;
using System.Windows;
using rentaDor.Abstractions;
using rentaDor.Abstractions.Notifications;
using rentaDor.Helpers;
using rentaDor.Model;


namespace rentaDor.ViewModel.Notifications
{
    public class SignViewModel : BaseNotificationContentViewModel
    {
        public SignViewModel()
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

            // Login mode only when the parameter's text contains "Login"; a null parameter fails
            // here, outside the try.
            var isLogin = obj.ToString().Contains("Login");
            IRegistrationWork<RegistrationData> registration = new Registration(isLogin);
            
            try
            {
                registration.AuthorisationWork(_registration);
                IsError = false;
                // Close is reached only if AuthorisationWork returned without throwing.
                Close();
            }
            catch (Exception)
            {
                IsError = true;
            }
            
            // Called whatever the outcome, after IsError is set.
            AfterConfirmAction?.Invoke();
        }

        private bool _isError = false;
        private RegistrationData _registration;
    }
}
