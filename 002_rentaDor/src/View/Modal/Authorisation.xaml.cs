/*
 * The sign-in and registration window over AuthorisationViewModel; its exit command closes it.
 */
using rentaDor.ViewModel;

namespace rentaDor.View.Modal
{
    public partial class Authorisation
    {
        public Authorisation()
        {
            InitializeComponent();
            DataContext = new AuthorisationViewModel { CloseAction = Close };
        }
    }
}
