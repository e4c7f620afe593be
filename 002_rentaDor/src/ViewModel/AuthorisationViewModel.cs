/*
 * Drives a two-tab sign-in and sign-up window. The tab commands flip IsAutorization and
 * IsRegistration, swap the header colours and cursors, and replace the embedded LoginViewModel,
 * whose exit command is wired to this window's CloseAction. CommandAuthorize picks
 * AuthorisationData or Registration depending on the active tab, checks that e-mail and password
 * are non-empty, and hands the data to a Registration worker. Outcomes go to the optional
 * ResultMessage callback, and failures raise a Telerik RadWindow alert. The constructor opens the
 * sign-in tab, so Login is set once construction finishes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Abstractions;
using Res = rentaDor.Properties.Resources;


namespace rentaDor.ViewModel
{
    public class AuthorisationViewModel : BaseViewModel
    {
        private Cursor _cursorAuthorization;
        private Cursor _cursorRegistration;
        private Action<bool> _resultMessage;
        private Action _errorValidationAction;
        private RegistrationData _registration;
        private RegistrationData _authorisationData;
        public Action<RegistrationData> DataBind;

        /// <summary>
        /// These defaults match the sign-in tab; CreateTab(true) rewrites them during construction
        /// anyway.
        /// </summary>
        private bool _isregistration = false;
        private bool _isAutorization = true;
        private Brush _foreGroundAuthorization = Brushes.Blue;
        private Brush _foreGroundRegistration = Brushes.Black;

        public AuthorisationViewModel()
        {
            InitilizeModel();
        }

        private void InitilizeModel()
        {
            // All commands must exist before the default tab is shown below, because the
            // constructor executes CommandShowAuthorization right after this block.
            CommandAuthorize = new Command(Authorisation);
            CommandShowAuthorization = new Command(o => CreateTab(true));
            CommandShowRegistration = new Command(o => CreateTab(false));
            // Exit only closes the window if the view has assigned CloseAction; otherwise nothing
            // happens.
            CommandExit = new Command(o => CloseAction?.Invoke());
            // The hover commands expect the parameter text "Auth" or any text containing "Regist".
            CommandMouseEnter = new Command(ActionMouseEnter);
            CommandMouseLeave = new Command(ActionMouseLeave);
            AuthorisationData = new RegistrationData();
            Registration = new RegistrationData();

            // По умолчанию вкладка авторизации заполненная
            CommandShowAuthorization.Execute(true);
        }

        public ICommand CommandMouseEnter { get; set; }

        public ICommand CommandMouseLeave { get; set; }

        public ICommand CommandShowRegistration { get; set; }

        public ICommand CommandShowAuthorization { get; set; }

        public ICommand CommandAuthorize { get; set; }

        public ICommand CommandExit { get; set; }

        public RegistrationData Registration
        {
            get { return _registration; }
            set
            {
                _registration = value;
                OnPropertyChanged("Registration");
            }
        }

        public bool IsAutorization
        {
            get { return _isAutorization; }
            set
            {
                _isAutorization = value;
                OnPropertyChanged("IsAutorization");
            }
        }

        public bool IsRegistration
        {
            get { return _isregistration; }
            set
            {
                _isregistration = value;
                OnPropertyChanged("IsRegistration");
            }
        }

        public RegistrationData AuthorisationData
        {
            get { return _authorisationData; }
            set
            {
                _authorisationData = value;
                OnPropertyChanged("AuthorisationData");
            }
        }

        public LoginViewModel Login
        {
            get { return _login; }
            set
            {
                _login = value;
                OnPropertyChanged("Login");
            }
        }

        private LoginViewModel _login;

        /// <summary>
        /// The two booleans always end up opposite. The active header gets the blue brush and the
        /// hand cursor, and the other gets black and a null cursor. Example: CreateTab(false) gives
        /// IsAutorization false, IsRegistration true, ForeGroundRegistration blue and
        /// CursorRegistration Hand.
        /// </summary>
        protected virtual void CreateTab(bool isAuthorisation)
        {
            IsAutorization = isAuthorisation;
            IsRegistration = !isAuthorisation;

            ForeGroundAuthorization = isAuthorisation ? Brushes.Blue : Brushes.Black;
            ForeGroundRegistration = isAuthorisation ? Brushes.Black : Brushes.Blue;

            CursorAuthorization = isAuthorisation ? Cursors.Hand : null;
            CursorRegistration = isAuthorisation ? null : Cursors.Hand;

            // Login is set to null before the new instance is assigned, so bindings get two
            // notifications, the first with null. Each switch gives a fresh LoginViewModel with
            // empty RegistrationData. Sharing CommandExit lets a successful login inside it close
            // this window through CloseAction.
            if (isAuthorisation)
            {
                Login = null;
                Login = new LoginViewModel() {CommandExit = CommandExit};
            }
            else
            {
                Login = null;
                Login = new LoginViewModel() {CommandExit = CommandExit};
            }

        }

        public Brush ForeGroundAuthorization
        {
            get { return _foreGroundAuthorization; }
            set
            {
                _foreGroundAuthorization = value;
                OnPropertyChanged("ForeGroundAuthorization");
            }
        }

        public Brush ForeGroundRegistration
        {
            get { return _foreGroundRegistration; }
            set
            {
                _foreGroundRegistration = value;
                OnPropertyChanged("ForeGroundRegistration");
            }
        }

        public Cursor CursorAuthorization
        {
            get { return _cursorAuthorization; }
            set
            {
                _cursorAuthorization = value;
                OnPropertyChanged("CursorAuthorization");
            }
        }

        public Cursor CursorRegistration
        {
            get { return _cursorRegistration; }
            set
            {
                _cursorRegistration = value;
                OnPropertyChanged("CursorRegistration");
            }
        }

        public Action<bool> ResultMessage
        {
            get { return _resultMessage; }
            set
            {
                _resultMessage = value;
            }
        }

        /// <summary>
        /// Modal Telerik alert that shows the localized authorization error text from Res.
        /// </summary>
        private void ShowMessage()
        {
            RadWindow.Alert(Res.Authorization_ErrorAuthorization);
        }

        /// <summary>
        /// When set, this is called instead of the alert for the empty-field check in
        /// Authorisation.
        /// </summary>
        public Action ErrorValidationAction
        {
            get { return _errorValidationAction; }
            set
            {
                _errorValidationAction = value;
            }
        }

        public Action CloseAction { get; set; }

        /// <summary>
        /// The parameter's text is checked for "Login", and the result is the flag given to the
        /// Registration worker. The data of the active tab needs an e-mail and a password.
        /// </summary>
        private void Authorisation(object obj)
        {
            bool isLogin = obj.ToString().Contains("Login");
            var item = IsAutorization ? AuthorisationData : Registration;
            IRegistrationWork<RegistrationData> worker = new Registration(isLogin);

            // Example: an empty Email with ErrorValidationAction set calls that action and returns
            // without contacting the worker.
            if (string.IsNullOrEmpty(item.Email) || string.IsNullOrEmpty(item.Password))
            {
                if (ErrorValidationAction != null)
                {
                    ErrorValidationAction();
                    return;
                }

                ShowMessage();
                return;
            }

            // Any exception from AuthorisationWork counts as a failed attempt: ResultMessage
            // receives false and the alert is shown.
            try
            {
                worker.AuthorisationWork(item);
                ResultMessage?.Invoke(true);
            }
            catch (Exception)
            {
                ResultMessage?.Invoke(false);
                ShowMessage();
            }
        }

        /// <summary>
        /// The sign-in header must match "Auth" exactly, while the registration header only needs
        /// "Regist" somewhere in its text.
        /// </summary>
        private void ActionMouseEnter(object par)
        {
            if (par.ToString() == "Auth")
                CursorAuthorization = Cursors.Hand;

            if (par.ToString().Contains("Regist"))
                CursorRegistration = Cursors.Hand;
        }

        public void ActionMouseDown(object par)
        {

        }

        /// <summary>
        /// This is the mirror of ActionMouseEnter: the matching header's cursor goes back to null.
        /// </summary>
        private void ActionMouseLeave(object par)
        {
            if (par.ToString() == "Auth")
                CursorAuthorization = null;

            if (par.ToString().Contains("Regist"))
                CursorRegistration = null;
        }


    }
}
