/*
 * The main page (dashboard): cards for computers, programs and licences with their counts; a card
 * or one of its tiles opens the list it stands for.
 */
using rentaDor.ViewModel;

namespace rentaDor.View
{
    public partial class Page0
    {
        public Page0()
        {
            InitializeComponent();
            DataContext = new DashboardViewModel();
        }
    }
}
