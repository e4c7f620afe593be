/*
 * Builds the read-only summary shown before the license is saved. InitializeViewModel lays out two
 * divisions, license details and covered software, each with a view template and a fixed list of
 * caption and value fields, and it gives the Next button a save icon. Load then resolves the
 * license's product ids against the catalogue into AddedProducts and refreshes every field value
 * from Item. The constructor must therefore run these two methods in that order.
 */
using rentaDor.Data.Model;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.ViewModel.Details;
using rentaDor.ViewModel.Details.LicenseDetails;
using ScanOperations.Abstractions.BaseClass;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace rentaDor.ViewModel.Wizard
{
	public class AddLicenseStep03ViewModel : BaseWizardContentViewModel
	{
		private LicenseInfo _item;

		private ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<SoftwareLibrary> _addedProducts;

		private RangeEnabledObservableCollection<BaseDetailsDivisionModel> _divisions;

		private BaseDetailsDivisionModel _currentDivision;

		public LicenseInfo Item
		{
			get
			{
				return this._item;
			}
			set
			{
				this._item = value;
				this.OnPropertyChanged("Item");
			}
		}

		/// <summary>
		/// Assigning this property raises no PropertyChanged. Its contents change through the
		/// collection itself in Load.
		/// </summary>
		public ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<SoftwareLibrary> AddedProducts { get => _addedProducts; set => _addedProducts = value; }
		public RangeEnabledObservableCollection<BaseDetailsDivisionModel> Divisions
		{
			get
			{
				return this._divisions;
			}
			set
			{
				this._divisions = value;
				this.OnPropertyChanged("Divisions");
			}
		}

		public BaseDetailsDivisionModel CurrentDivision
		{
			get
			{
				return this._currentDivision;
			}
			set
			{
				this._currentDivision = value;
				this.OnPropertyChanged("CurrentDivision");
			}
		}

		/// <summary>
		/// IsValidate keeps its default of false here, so IsCorrect reports true for this step.
		/// </summary>
		public AddLicenseStep03ViewModel(LicenseInfo license, bool isValidate)
		{
			this.Item = license;

			// Load needs both AddedProducts and Divisions to exist, so initialisation has to come
			// first.
			this.InitializeViewModel();
			this.Load();
		}

		public void InitializeViewModel()
		{
			this.AddedProducts = new ScanOperations.Abstractions.BaseClass.RangeEnabledObservableCollection<SoftwareLibrary>();
			// Replaces the base Next button. The caption stays Control_Next, but the icon becomes
			// SaveVector at 24 by 24.
			this.NextStepButton = new ControlWithPathModel()
			{
				Content = rentaDor.Properties.Resources.Control_Next,
				Path = Application.Current.FindResource(@"SaveVector") as Geometry,
				PathHeight = 24,
				PathWidth = 24
			};

			this.Divisions = new RangeEnabledObservableCollection<BaseDetailsDivisionModel>()
			{
				new LicenseDetailsDivisionModel()
				{
					Id = 0,
					Title = rentaDor.Properties.Resources.DetailedInfo_Title,
					TitleForLargeContent = rentaDor.Properties.Resources.DetailedInfo_Title,
					ImageActive = "pack://application:,,,/Images/License/LicenseActive64.png",
					ImageNotActive = "pack://application:,,,/Images/License/LicenseNotActive64.png",
					Image =  "pack://application:,,,/Images/License/LicenseActive64.png",
					FieldsEnabled = false,
					SelectedFieldIndex = -1,
					Templates = new System.Collections.Generic.Dictionary<Enumerators.DetailsType, DataTemplate>()
					{
						{ Enumerators.DetailsType.View, Application.Current.FindResource("LicenseDetailsInfoViewer") as DataTemplate }
					},
					Fields = new List<DetailsSmallContentField>()
					{
						new DetailsSmallContentField()
						{
							// Field order matters because RefreshDivisionsFields rewrites the
							// fields by index: 0 is the name, 1 the activation date, 2 the expiry
							// and 3 the rights. Inserting a field here shifts those updates.
							Caption = rentaDor.Properties.Resources.LicenseData_Name,
							Value = this.Item.Name,
							Vis = Visibility.Visible
						},
						new DetailsSmallContentField()
						{
							Caption = rentaDor.Properties.Resources.LicenseData_ActivationDate,
							Value = this.Item.DateStart.ToString("dd.MM.yyyy"),
							Vis = Visibility.Visible
						},

						new DetailsSmallContentField()
						{
							Caption = rentaDor.Properties.Resources.LicenseData_ExpirationDate,
							Value = !this.Item.IsPerpetual && this.Item.DateEnd.HasValue ? this.Item.DateEnd.Value.ToString("dd.MM.yyyy") : rentaDor.Properties.Resources.LicenseData_Perpetual,
							Vis = Visibility.Visible
						},

						new DetailsSmallContentField()
						{
							Caption = rentaDor.Properties.Resources.LicenseData_QuantityRights,
							Value = Item.NumberRights.ToString(),
							Vis = Visibility.Visible
						},
					}
				},
				new LicenseDetailsDivisionModel()
				{
					Id = 1,
					Title = rentaDor.Properties.Resources.BackMenu_Software,
					TitleForLargeContent = rentaDor.Properties.Resources.BackMenu_Software,
					ImageActive = "pack://application:,,,/Images/ProgramsActive24.png",
					ImageNotActive = "pack://application:,,,/Images/ProgramsNotActive24.png",
					Image = "pack://application:,,,/Images/ProgramsNotActive24.png",
					FieldsEnabled = false,
					SelectedFieldIndex = -1,
					Templates = new System.Collections.Generic.Dictionary<Enumerators.DetailsType, DataTemplate>() 
					{
						{ Enumerators.DetailsType.View, Application.Current.FindResource("LicenseDetailsProductsViewer") as DataTemplate }
					},
					Fields = new List<DetailsSmallContentField>()
					{
						new DetailsSmallContentField()
						{
							// Shows only the number of products, counted from Item.LicenseProducts
							// rather than from AddedProducts.
							Caption = rentaDor.Properties.Resources.Software_All,
							Value = this.Item.LicenseProducts.Count.ToString(),
							Vis = Visibility.Visible
						},
					}
				},
			};

			// Each division displays its View template. A missing key in Templates would throw
			// KeyNotFoundException here.
			this.Divisions[0].ContentTemplate = this.Divisions[0].Templates[Enumerators.DetailsType.View];
			this.Divisions[1].ContentTemplate = this.Divisions[1].Templates[Enumerators.DetailsType.View];

				// The summary opens on the software division rather than on the details.
				this.CurrentDivision = Divisions[1];
		}

		public void RefreshDivisionsFields()
		{
			// Dates are formatted as day.month.year. The expiry shows the perpetual caption when
			// the license is perpetual or has no DateEnd, so a non-perpetual license without an
			// end date also reads as perpetual.
			this.Divisions[0].Fields[0].Value = this.Item.Name;
			this.Divisions[0].Fields[1].Value = this.Item.DateStart.ToString("dd.MM.yyyy");
			this.Divisions[0].Fields[2].Value = !this.Item.IsPerpetual && this.Item.DateEnd.HasValue ? this.Item.DateEnd.Value.ToString("dd.MM.yyyy") : rentaDor.Properties.Resources.LicenseData_Perpetual;
			this.Divisions[0].Fields[3].Value = this.Item.NumberRights.ToString();

			this.Divisions[1].Fields[0].Value = Item.LicenseProducts.Count.ToString();
		}

		public override void Load()
		{
			// Cleared first so that calling Load again rebuilds the list instead of appending
			// duplicates.
			this.AddedProducts.Clear();

			// Each product id is looked up in the full catalogue. An id with no match adds a null
			// entry, because FirstOrDefault returns null when nothing matches.
			foreach (var licenseProduct in this.Item.LicenseProducts)
				this.AddedProducts.Add(this.repository.SoftwareLibraryCatalog.SoftwareLibrariesDictionary.FirstOrDefault(s => s.Id == licenseProduct.SoftwareLibraryId));

			// Fields are refreshed after the products are loaded, so the software count reflects
			// the license at load time.
			this.RefreshDivisionsFields();
		}
	}
}
