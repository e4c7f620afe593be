/*
 * Confirmation notification content whose constructor only runs the base class Initialize.
 */
using System.Windows;

namespace rentaDor.ViewModel.Notifications
{
    public class ConfirmNotificationViewModel: Abstractions.Notifications.BaseNotificationContentViewModel
    {
        public ConfirmNotificationViewModel() : base()
        { 
            Initialize();
        }
    }
}
