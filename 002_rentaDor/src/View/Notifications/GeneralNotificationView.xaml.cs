/*
 * The window of the shared notification: the header, sub-header and content of
 * GeneralNotificationViewModel.WindowContent, each content shown through its data template.
 */
namespace rentaDor.View.Notifications
{
    public partial class GeneralNotificationView
    {
        public GeneralNotificationView()
        {
            InitializeComponent();
        }
    }
}
