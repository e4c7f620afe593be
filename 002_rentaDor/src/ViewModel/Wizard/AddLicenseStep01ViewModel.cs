/*
 * Backs the license details step. It wraps the license being created and copies the license's own
 * field check into the page's IsCorrect.
 */
using rentaDor.Data.Model;
using System;
using System.Windows.Threading;

namespace rentaDor.ViewModel.Wizard
{
	public class AddLicenseStep01ViewModel : BaseWizardContentViewModel
	{
		private LicenseInfo _newLicense;

		private bool _isAdvancedSettings = true;

		public LicenseInfo NewLicense
		{
			get
			{
				return this._newLicense;
			}
			set
			{
				this._newLicense = value;
				this.OnPropertyChanged("NewLicense");
			}
		}

		public bool IsAdvancedSettings
		{
			get
			{
				return this._isAdvancedSettings;
			}
			set
			{
				this._isAdvancedSettings = value;
				this.OnPropertyChanged("IsAdvancedSettings");
			}
		}

		public AddLicenseStep01ViewModel(LicenseInfo license, bool isValidate)
		{
			DispatcherTimer timer = null;

			this.IsValidate = isValidate;
			this.NewLicense = license;
			// Each call copies the license's FieldsIsCorrect into IsCorrect, which is only
			// consulted when isValidate is true.
			this.NewLicense.FieldsIsCorrectAction = (() => { this.IsCorrect = this.NewLicense.FieldsIsCorrect; });

			timer = new DispatcherTimer()
			{
				Interval = TimeSpan.FromMilliseconds(1),
			};

			timer.Tick += ((sender, args) =>
			{
				timer.Stop();
			});

			timer.Start();
		}
	}
}
