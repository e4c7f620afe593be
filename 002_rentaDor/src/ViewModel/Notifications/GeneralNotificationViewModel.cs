/*
 * The shared notification window: it shows one content at a time, modally over the main window,
 * and its content can be swapped while it is open. The window has no close box and refuses a close
 * asked for through itself (Alt+F4, the system menu), so only the content's own buttons, through
 * Close(), end it; the application's shutdown still closes it.
 */
using System.Windows;
using rentaDor.Abstractions.Notifications;
using rentaDor.View.Notifications;

namespace rentaDor.ViewModel.Notifications
{
    public class GeneralNotificationViewModel : BaseViewModel
    {
        private BaseNotificationContentViewModel _windowContent;
        private GeneralNotificationView _window;

        public GeneralNotificationViewModel(BaseNotificationContentViewModel content)
        {
            WindowContent = content;
        }

        public BaseNotificationContentViewModel WindowContent
        {
            get { return _windowContent; }
            set { _windowContent = value; OnPropertyChanged("WindowContent"); }
        }

        public void ChangeContent(BaseNotificationContentViewModel content)
        {
            WindowContent = content;
        }

        /// <summary>
        /// Opens the window and returns when it is closed; while it is open, a new content only
        /// replaces the one shown.
        /// </summary>
        public void Show()
        {
            if (_window != null)
                return;
            _window = new GeneralNotificationView { DataContext = this };
            var owner = Application.Current.MainWindow;
            if (owner != null && owner.IsVisible)
                _window.Owner = owner;
            _window.ShowDialog();
        }

        public void Close()
        {
            var window = _window;
            _window = null;
            if (window != null)
            {
                window.ClosedByViewModel = true;
                window.Close();
            }
        }
    }
}
