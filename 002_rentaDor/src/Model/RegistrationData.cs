/*
 * Holds the registration form's user name, email, phone and password and reports field errors to
 * WPF bindings through IDataErrorInfo. Validation stays silent until ErrorCheckingOn is true, and
 * the delayed constructor switches it on with a dispatcher timer. Each change to Email or Password
 * recomputes IsErrorsClear from the indexer, so a form can bind its submit state to that one flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;
using rentaDor.Properties;

namespace rentaDor.Model
{
    /// <summary>
    /// Данные для регистрации пользователя
    /// </summary>
    public class RegistrationData : BaseModel, IDataErrorInfo
    {
        #region Fields

        private string _userName;
        private string _password;
        private string _phone;
        private string _email;
        private string _error;
        /// <summary>
        /// Only CheckAllData changes this flag. While ErrorCheckingOn is false the indexer returns
        /// null for every field, so the first Email or Password assignment sets the flag to true.
        /// </summary>
        private bool _isErrorsClear = false;

        #endregion
        #region Properties

        /// <summary>
        /// This is a public field, not a property, so switching it raises no notification. Bindings
        /// re-read errors only after Email or Password is assigned again, which the timer handler
        /// below does.
        /// </summary>
        public bool ErrorCheckingOn = false;

        public RegistrationData()
        {
        }

        /// <summary> Конструктор задержки запуска проверок корректности введённых данных </summary>
        /// <param name="milliseconds"> Время в миллисекундах </param>
        public RegistrationData(int milliseconds)
        {
            // DispatcherTimer ticks on the dispatcher of the thread that creates it, so the
            // handler and the notifications it raises run on that thread.
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(milliseconds) };
            timer.Tick += delegate (object sender, EventArgs args)
            {
                timer.Stop();
                ErrorCheckingOn = true;
                // Reassigning the current values re-runs CheckAllData and raises PropertyChanged,
                // which makes bound controls query the indexer again now that checking is on.
                Email = _email;
                Password = _password;
            };
            timer.Start();
        }

        /// <summary> Имя пользователя </summary>
        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                OnPropertyChanged(nameof(UserName));
            }
        }

        /// <summary> Email пользователя </summary>
        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                CheckAllData();
                OnPropertyChanged(nameof(Email));
            }
        }

        private void CheckAllData()
        {
            // UserName is not part of this check: an empty name shows an error on its own field
            // but leaves IsErrorsClear untouched.
            IsErrorsClear = String.IsNullOrEmpty(this[nameof(Password)]) &&
                            String.IsNullOrEmpty(this[nameof(Email)]);
        }

        /// <summary> Телефон пользователя </summary>
        public string Phone
        {
            get => _phone;
            set
            {
                _phone = value;
                OnPropertyChanged(nameof(Phone));
            }
        }

        /// <summary> Пароль для входа в портал </summary>
        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                CheckAllData();
                OnPropertyChanged(nameof(Password));
            }
        }
        #endregion

        #region Methods

        /// <summary> Проверка вводимой строки на наличие специальных символов </summary>
        /// <param name="stringForCheck"> Строка для проверки </param>
        private bool CheckAlphaNumeric(string stringForCheck)
        {
            // Returns false once any character of the string appears in alfabet. The loop still
            // runs to the end, but result cannot become true again. For example "ab.c" gives false
            // because of '.', and "abc" gives true.
            bool result = true;
            string alfabet = "/*-+:\\|)(*&^%$#@!~`\";.,";
            foreach (char character in stringForCheck)
            {
                if (result)
                {
                    if (alfabet.IndexOf(character) != -1)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary> Проверка вводимых данных при регистрации </summary>
        /// <param name="columnName"> Сравниваемая колонка </param>
        public string this[string columnName] =>  ErrorCheckingOn ? GetErrorByColumn(columnName) : null;


        private string GetErrorByColumn(string columnName)
        {
            string error = null;

            switch (columnName)
            {
                case nameof(Password):
                    // Null, empty or shorter than 3 characters fails first, and only a long-enough
                    // password reaches the special-character check, so CheckAlphaNumeric never
                    // gets null. For example "ab" gives the length error and "a#bc" the character
                    // error.
                    error = string.IsNullOrEmpty(Password) || Password.Length < 3 ? Resources.Authorization_ErrorPassword : null;
                    if (string.IsNullOrEmpty(error)) error = CheckAlphaNumeric(Password) ? null : Resources.Authorization_ErrorCharacterPassword;
                    break;

                case nameof(Email):
                    // An email passes if it contains "@" anywhere, so "a@" is accepted.
                    error = (string.IsNullOrEmpty(Email) || !Email.Contains("@")) ? Resources.Authorization_ErrorEmail : null;
                    break;

                case nameof(UserName):
                    error = string.IsNullOrEmpty(UserName) ? Resources.Authorization_ErrorName : null;
                    break;
            }
            
            // Column names not handled above, such as Phone, return null and never show an error.
            return error;
        }

        #endregion

        /// <summary> Ошибки заполнения всех полей </summary>
        public bool IsErrorsClear
        {
            get => _isErrorsClear;
            private set
            {
                _isErrorsClear = value;
                OnPropertyChanged(nameof(IsErrorsClear));
            }
        }

        /// <summary> Ошибки </summary>
        public string Error => _error;
    }
}
