/*
 * Base of the contents of the shared notification window: a header and sub-header, and the
 * confirm, close and first-custom-method (the link to the other form) commands. Confirm runs
 * BeforeConfirmAction, closes the window and runs AfterConfirmAction; Close closes the shared
 * window.
 */
using System;
using System.Windows.Input;
using rentaDor.Helpers;
using rentaDor.ViewModel;

namespace rentaDor.Abstractions.Notifications
{
    public class BaseNotificationContentViewModel : BaseViewModel
    {
        private string _header;
        private string _subHeader;

        public Action BeforeConfirmAction { get; set; }
        public Action AfterConfirmAction { get; set; }
        public Action BeforeFirstCustomMethodAction { get; set; }

        public string Header
        {
            get { return _header; }
            set { _header = value; OnPropertyChanged("Header"); }
        }

        public string SubHeader
        {
            get { return _subHeader; }
            set { _subHeader = value; OnPropertyChanged("SubHeader"); }
        }

        public ICommand CommandConfirm { get; set; }
        public ICommand CommandClose { get; set; }
        public ICommand CommandFirstCustomMethod { get; set; }

        public virtual void Initialize()
        {
            CommandConfirm = new Command(Confirm);
            CommandClose = new Command(Close);
            CommandFirstCustomMethod = new Command(o => BeforeFirstCustomMethodAction?.Invoke());
        }

        public virtual void Confirm(object obj)
        {
            BeforeConfirmAction?.Invoke();
            Close();
            AfterConfirmAction?.Invoke();
        }

        public virtual void Close(object obj = null)
        {
            MainWindowViewModel.CurrentNotificationViewModel.Close();
        }
    }
}
