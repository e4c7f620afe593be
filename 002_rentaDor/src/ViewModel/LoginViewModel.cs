/*
 * View model for a single sign-in form. Its command builds a Registration worker and passes the
 * bound RegistrationData to AuthorisationWork. It reports the outcome through the optional
 * ResultMessage callback and the IsError flag. On success it also runs CommandExit, which
 * AuthorisationViewModel supplies when it creates this object.
 */
using System;
using System.Windows.Input;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Abstractions;


namespace rentaDor.ViewModel
{
    public class LoginViewModel : BaseViewModel 
    {
        private RegistrationData _registration;
        private bool _isError = false;
        private Action<bool> _resultMessage;

        public LoginViewModel()
        {
            InitViewModel();
        }

        private void InitViewModel()
        {
            Registration = new RegistrationData();
            CommandAuthorize = new Command(Authorisation);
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

        public ICommand CommandAuthorize { get; set; }

        public ICommand CommandExit { get; set; }

        /// <summary>
        /// Optional callback; it is invoked with the null-conditional operator, so leaving it unset
        /// is allowed.
        /// </summary>
        public Action<bool> ResultMessage
        {
            get { return _resultMessage; }
            set
            {
                _resultMessage = value;
            }
        }

        /// <summary>
        /// The flag passed to Registration is true when the command parameter's text contains
        /// "Login". A null parameter throws here, before the try block.
        /// </summary>
        private void Authorisation(object obj)
        {
            bool isLogin = obj.ToString().Contains("Login");
            IRegistrationWork<RegistrationData> worker = new Registration(isLogin);

            // Any exception from the worker counts as a failed attempt. On success the callback is
            // told first, then the error flag is cleared and CommandExit runs with true.
            try
            {
                worker.AuthorisationWork(_registration);
                ResultMessage?.Invoke(true);
                IsError = false;
                CommandExit.Execute(true);
            }
            catch (Exception)
            {
                ResultMessage?.Invoke(false);
                IsError = true;
            }
        }
    }
}
