/*
 * Fixed layout values shared by the views.
 */
using System.Windows;
using rentaDor.Model.Wizard;

namespace rentaDor.Helpers
{
    public static class Constants
    {
        /// <summary>
        /// Step headers of the add-licence wizard; each overlaps the arrow of the one before it.
        /// </summary>
        public static readonly WizardItemParameters WizardAddLicenseItemParameters = new WizardItemParameters
        {
            ItemSize = new Size(240, 50),
            ItemMargin = new Thickness(-25, 0, 0, 0)
        };
    }
}
