/*
 * Backs the step that picks which catalogue products a license covers. The full catalogue loads
 * once into AllPrograms. FilteredPrograms holds the entries whose name contains the search text,
 * minus anything already in AddedProducts, and it is recomputed after every search change, add or
 * remove. A handler on AddedProducts keeps IsCorrect true only while at least one product is
 * chosen. UnLoad writes the chosen product ids into the license through the repository.
 */
using rentaDor.Data.Model;
using rentaDor.Helpers;
using ScanOperations.Abstractions.BaseClass;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace rentaDor.ViewModel.Wizard
{
	public class AddLicenseStep02ViewModel : BaseWizardContentViewModel
	{
		private RangeEnabledObservableCollection<SoftwareLibrary> _allPrograms;

		private RangeEnabledObservableCollection<SoftwareLibrary> _filteredPrograms;

		private RangeEnabledObservableCollection<SoftwareLibrary> _addedProducts;

		private SoftwareLibrary _currentAllProgramsItem;

		private SoftwareLibrary _currentAddedProgramsItem;

		private string _searchString = "";

		private LicenseInfo _newLicense;

		/// <summary>
		/// Mirrors whether AddedProducts is non-empty, and IsCorrect is set from it on every change
		/// to that collection.
		/// </summary>
		private bool AddedProductsCorrect { get; set; } = false;

		public string SearchString
		{
			get
			{
				return this._searchString;
			}
			set
			{
				this._searchString = value;
				this.OnPropertyChanged("SearchString");
				// Every assignment re-runs the filter at once, so FilteredPrograms follows the
				// text as it changes.
				this.GetFilteredCollection();
			}
		}

		public RangeEnabledObservableCollection<SoftwareLibrary> AllPrograms
		{
			get
			{
				return this._allPrograms;
			}
			set
			{
				this._allPrograms = value;
				this.OnPropertyChanged("AllPrograms");
			}
		}

		public RangeEnabledObservableCollection<SoftwareLibrary> FilteredPrograms
		{
			get
			{
				return this._filteredPrograms;
			}
			set
			{
				this._filteredPrograms = value;
				this.OnPropertyChanged("FilteredPrograms");
			}
		}

		public RangeEnabledObservableCollection<SoftwareLibrary> AddedProducts
		{
			get
			{
				return this._addedProducts;
			}
			set
			{
				this._addedProducts = value;

				// This setter only ever raises the flag: assigning an empty collection leaves it
				// as it was. Clearing the flag happens in ContentCollectionChanged.
				if (this._addedProducts.Count > 0)
					this.AddedProductsCorrect = true;

				this.OnPropertyChanged("AddedProducts");
			}
		}

		public SoftwareLibrary CurrentAllSoftwareItem
		{
			get
			{
				return this._currentAllProgramsItem;
			}
			set
			{
				this._currentAllProgramsItem = value;
				this.OnPropertyChanged("CurrentAllSoftwareItem");
			}
		}

		public SoftwareLibrary CurrentAddedSoftwareItem
		{
			get
			{
				return this._currentAddedProgramsItem;
			}
			set
			{
				this._currentAddedProgramsItem = value;
				this.OnPropertyChanged("CurrentAddedSoftwareItem");
			}
		}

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

		public AddLicenseStep02ViewModel(LicenseInfo license, bool isValidate)
		{
			this.IsValidate = isValidate;

			this.NewLicense = license;

			// Инициализация команд
			this.CommandAddProduct = new Command(o => this.AddProduct());
			this.CommandRemoveProduct = new Command(o => this.RemoveProduct());

			// Иницализация свойств
			this.AllPrograms = new RangeEnabledObservableCollection<SoftwareLibrary>();
			this.AddedProducts = new RangeEnabledObservableCollection<SoftwareLibrary>();
			this.FilteredPrograms = new RangeEnabledObservableCollection<SoftwareLibrary>();

			this.AddedProducts.CollectionChanged += this.ContentCollectionChanged;

			this.AllPrograms.InsertRange(repository.SoftwareLibraryCatalog.SoftwareLibrariesDictionaryForLicense);

			this.GetFilteredCollection();
		}

		private void ContentCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Every add or remove recomputes the flag from the count, so removing the last product
			// turns IsCorrect false when validation is on.
			this.AddedProductsCorrect = this._addedProducts == null || this._addedProducts.Count == 0 ? false : true;
			this.IsCorrect = this.AddedProductsCorrect;
		}

		// Команды для вкладка "Содержимое"
		public ICommand CommandAddProduct { get; set; }

		public ICommand CommandRemoveProduct { get; set; }

		// методы для вкладки "Содержимое"
		private void AddProduct()
		{
			// Nothing happens without a selection. After the add, the filter runs again so the
			// product drops out of FilteredPrograms.
			if (this.CurrentAllSoftwareItem != null)
			{
				this.AddedProducts.Add(this._currentAllProgramsItem);
				this.GetFilteredCollection();
			}
		}

		private void RemoveProduct()
		{
			if (this.CurrentAddedSoftwareItem != null)
			{
				this.AddedProducts.Remove(this._currentAddedProgramsItem);
				this.GetFilteredCollection();
			}
		}

		public override void UnLoad()
		{
			// Only the ids of the chosen products are passed on, and NewLicense is replaced by the
			// license the repository returns.
			this.NewLicense = repository.LicensesInfoOperation.AddProductListToLicense(this.NewLicense, AddedProducts.Select(p => p.Id));
		}

		public void GetFilteredCollection()
		{
			// Matches Name as a case-insensitive substring and excludes chosen products using
			// SoftwareLibrary's default equality. The result is sorted by name.
			var test = this.AllPrograms.Where(p => p.Name.ToLower().Contains(this._searchString.ToLower())).Except(this.AddedProducts).OrderBy(p => p.Name);

			// FilteredPrograms is updated in place by difference rather than replaced. Example: an
			// empty search shows Alpha, Beta and Gamma; typing "ga" removes Alpha and Beta and
			// inserts nothing, because Gamma is already present.
			var collectionToRemove = this.FilteredPrograms.Select(lp => lp).Select(t => t).Except(test.Select(t => t)).ToList();
			var collectionToInsert = test.Select(t => t).Except(this.FilteredPrograms.Select(lp => lp)).ToList();

			collectionToRemove.ForEach(action =>
			{
				this.FilteredPrograms.Remove(action);
			});

			// Only an empty list gets the sorted order, through InsertRange. Otherwise new items
			// are added one by one at the end.
			if (this._filteredPrograms.Count > 0)
			{
				collectionToInsert.ForEach(action =>
					{
						this.FilteredPrograms.Add(action);
					});
			}
			else
				this.FilteredPrograms.InsertRange(collectionToInsert);
		}
	}
}
