/*
 * Layout of the step headers of a wizard: the size of one header and its margin, which lets each
 * header overlap the arrow of the one before it.
 */
using System.Windows;

namespace rentaDor.Model.Wizard
{
    public class WizardItemParameters
    {
        public Size ItemSize { get; set; }

        public Thickness ItemMargin { get; set; }
    }
}
