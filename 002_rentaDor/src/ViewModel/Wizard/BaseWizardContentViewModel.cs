/*
 * Shared base for each wizard page. It builds the Cancel, Back and Next button models from string
 * resources and from vector geometries in the application resources, and it exposes whether the
 * page is valid. Derived pages set IsValidate in their constructors and update IsCorrect as their
 * input changes. They can also override the empty Load and UnLoad hooks.
 */
using System.Windows;
using System.Windows.Media;

namespace rentaDor.ViewModel.Wizard
{
	public class BaseWizardContentViewModel : BaseViewModel
	{
		/// <summary>
		/// A plain field with no change notification, so derived constructors set it before
		/// anything reads IsCorrect.
		/// </summary>
		public bool IsValidate = false;

		private bool _isCorrect;

		private rentaDor.Model.ControlWithPathModel _cancelButton;

		private rentaDor.Model.ControlWithPathModel _previousStepButton;

		private rentaDor.Model.ControlWithPathModel _nextStepButton;

		public bool IsCorrect
		{
			get
			{
				// When validation is off, the page always reports itself as correct, whatever
				// _isCorrect holds.
				if (!this.IsValidate)
				{
					return true;
				}
				return this._isCorrect;
			}
			set
			{
				this._isCorrect = value;
				this.OnPropertyChanged("IsCorrect");
			}
		}

		public rentaDor.Model.ControlWithPathModel CancelButton
		{
			get
			{
				return this._cancelButton;
			}
			set
			{
				this._cancelButton = value;
				this.OnPropertyChanged("CancelButton");
			}
		}

		public rentaDor.Model.ControlWithPathModel PreviousStepButton
		{
			get
			{
				return this._previousStepButton;
			}
			set
			{
				this._previousStepButton = value;
				this.OnPropertyChanged("PreviousStepButton");
			}
		}

		public rentaDor.Model.ControlWithPathModel NextStepButton
		{
			get
			{
				return this._nextStepButton;
			}
			set
			{
				this._nextStepButton = value;
				this.OnPropertyChanged("NextStepButton");
			}
		}

		public BaseWizardContentViewModel()
		{
			// FindResource throws if a key is missing. If the resource is not a Geometry, the as
			// cast leaves Path null.
			this.CancelButton = new rentaDor.Model.ControlWithPathModel()
			{
				Content = rentaDor.Properties.Resources.Control_Cancel,
				Path = Application.Current.FindResource(@"CancelVector") as Geometry,
				PathHeight = 24,
				PathWidth = 24
			};
			this.PreviousStepButton = new rentaDor.Model.ControlWithPathModel()
			{
				Content = rentaDor.Properties.Resources.Control_Back,
				Path = Application.Current.FindResource(@"ArrowOnlyLeft") as Geometry,
				PathHeight = 20,
				PathWidth = 24
			};
			this.NextStepButton = new rentaDor.Model.ControlWithPathModel()
			{
				Content = rentaDor.Properties.Resources.Control_Next,
				Path = Application.Current.FindResource(@"ArrowOnlyRight") as Geometry,
				PathHeight = 20,
				PathWidth = 24
			};
		}

		public virtual void Load()
		{
		}

		public virtual void UnLoad()
		{
		}
	}
}
