/*
 * Runs a three-step wizard that builds one new licence record and stores it through the repository
 * when the wizard finishes. All three step view models receive the same LicenseInfo instance. Each
 * step therefore edits the shared object, and LastStep saves whatever the steps filled in
 * together.
 */
using rentaDor.Data.Model;
using rentaDor.Enumerators;
using rentaDor.Helpers;
using rentaDor.Model.Wizard;
using rentaDor.Properties;
using System;
using System.Collections.ObjectModel;

namespace rentaDor.ViewModel.Wizard
{
    public class WizardAddLicenseViewModel : BaseWizardViewModel
    {
        private LicenseInfo _newLicense;

        public LicenseInfo NewLicense
        {
            get => _newLicense;
            set
            {
                _newLicense = value;
                OnPropertyChanged("NewLicense");
            }
        }

        public WizardAddLicenseViewModel()
        {
            Initialize();
        }

        public override void Initialize()
        {
            base.Initialize();

            // The licence is created before the steps so that each step's constructor gets this
            // instance. The defaults are a perpetual licence that starts now, with one right and
            // type 0.
            NewLicense = new LicenseInfo()
            {
                DateStartCustom = DateTime.Now,
                IsPerpetualCustom = true,
                NumberRightsCustom = 1,
                LicenseType = 0
            };

            Items = new ObservableCollection<BaseWizardItemModel>()
            {
                new WizardAddLicenseItemModel(Constants.WizardAddLicenseItemParameters, WizardItemType.First)
                {
                    StepCount = 1,
                    StepName = Resources.Wizard_AddLicense_Step01_Name,
                    StepDescription = Resources.Wizard_AddLicense_Step01_Description,
                    StepContent = new AddLicenseStep01ViewModel(NewLicense, true)
                },
                new WizardAddLicenseItemModel(Constants.WizardAddLicenseItemParameters)
                {
                    StepCount = 2,
                    StepName = Resources.Wizard_AddLicense_Step02_Name,
                    StepDescription = Resources.Wizard_AddLicense_Step02_Description,
                    StepContent = new AddLicenseStep02ViewModel(NewLicense, true)
                },
                new WizardAddLicenseItemModel(Constants.WizardAddLicenseItemParameters)
                {
                    StepCount = 3,
                    StepName = Resources.Wizard_AddLicense_Step03_Name,
                    StepDescription = Resources.Wizard_AddLicense_Step03_Description,
                    StepContent = new AddLicenseStep03ViewModel(NewLicense, false)
                }
            };
            // Navigation in the base class looks up CurrentStep in Items, so CurrentStep must
            // point at the first step here.
            CurrentStep = Items[0];
        }

        public override void LastStep()
        {
            // The licence is saved before the wizard goes back. If the save throws, the base
            // navigation is skipped and the wizard stays open.
            repository.LicensesInfoOperation.CreateUpdateLicenseInfo(NewLicense);

            base.LastStep();
        }
    }
}
