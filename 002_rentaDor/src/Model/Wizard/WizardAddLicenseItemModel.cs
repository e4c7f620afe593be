/*
 * A step of the add-licence wizard, laid out by the parameters given; the first step takes a
 * header without a notch.
 */
using rentaDor.Enumerators;

namespace rentaDor.Model.Wizard
{
    public class WizardAddLicenseItemModel : BaseWizardItemModel
    {
        public WizardAddLicenseItemModel(WizardItemParameters itemParameters, WizardItemType itemType = WizardItemType.Middle)
        {
            ItemParameters = itemParameters;
            ItemType = itemType;
        }
    }
}
