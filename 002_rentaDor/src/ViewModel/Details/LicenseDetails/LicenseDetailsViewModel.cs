/*
 * Drives a licence detail screen: it loads one licence by id from the repository, builds two
 * display divisions (licence facts and covered products), and lets the user move products between
 * a searchable list of all products and the licence's own product list. InitializeViewModel must
 * run before anything else, since every other method reads Item, the three collections and the
 * division fields it sets up. Edit, Save and Cancel switch CurrentDetailsType and the three button
 * visibilities together. Save writes the product ids back through the repository, and Cancel
 * reloads the licence. Every change to the added list or to the search text re-runs
 * GetFilteredCollection, so the pick list never shows a product already added.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using rentaDor.Data.Catalog;
using rentaDor.Data.Model;
using rentaDor.Enumerators;
using rentaDor.Helpers;
using rentaDor.Model;
using rentaDor.Properties;

namespace rentaDor.ViewModel.Details.LicenseDetails
{
    using ScanOperations.Abstractions.BaseClass;

    public class LicenseDetailsViewModel : BaseDetailsViewModel
	{
        public LicenseInfo Item { get; set; }

        private ControlWithPathModel _cancelButton;
	    private ControlWithPathModel _editButton;
	    private ControlWithPathModel _saveButton;

        /// <summary>
        /// Every product the licence could cover, loaded once at start; this is the source that
        /// GetFilteredCollection filters.
        /// </summary>
        private RangeEnabledObservableCollection<SoftwareLibrary> _allPrograms;
	    /// <summary>
	    /// The subset of AllPrograms offered for picking: it matches the search text, is not yet
	    /// added, and is sorted by name. It is patched in place rather than replaced.
	    /// </summary>
	    private RangeEnabledObservableCollection<SoftwareLibrary> _filteredPrograms;
        /// <summary>
        /// Products the licence covers in the current editing session; Save sends their ids to the
        /// repository.
        /// </summary>
        private RangeEnabledObservableCollection<SoftwareLibrary> _addedProducts;
        private SoftwareLibrary _currentAllProgramsItem;
        private SoftwareLibrary _currentAddedProgramsItem;

	    private string _searchString = "";

        public RangeEnabledObservableCollection<SoftwareLibrary> AllPrograms
	    {
	        get
	        {
	            return _allPrograms;
	        }
	        set
	        {
	            _allPrograms = value;
	            OnPropertyChanged("AllPrograms");
	        }
	    }

        public RangeEnabledObservableCollection<SoftwareLibrary> FilteredPrograms
	    {
	        get
	        {
	            return _filteredPrograms;
	        }
	        set
	        {
	            _filteredPrograms = value;
	            OnPropertyChanged("FilteredPrograms");
	        }
	    }

		public RangeEnabledObservableCollection<SoftwareLibrary> AddedProducts
		{
			get
			{
				return _addedProducts;
			}
			set
			{
				_addedProducts = value;
							
				// This only turns the flag on. Assigning an empty collection leaves it as it was,
				// so the empty collection created during initialization leaves it false.
				if (_addedProducts.Count > 0)
					AddedProductsCorrect = true;

				OnPropertyChanged("AddedProducts");
			}
		}

		/// <summary>
		/// True when at least one product is added. It is combined with Item.FieldsIsCorrect to
		/// form IsCorrect, so IsCorrect is false whenever this flag is false.
		/// </summary>
		bool AddedProductsCorrect { get; set; } = false;

		public SoftwareLibrary CurrentAllSoftwareItem
		{
			get
			{
				return _currentAllProgramsItem;
			}
			set
			{
				_currentAllProgramsItem = value;
			    OnPropertyChanged("CurrentAllSoftwareItem");
			}
		}

		public SoftwareLibrary CurrentAddedSoftwareItem
		{
			get
			{
				return _currentAddedProgramsItem;
			}
			set
			{
				_currentAddedProgramsItem = value;
                OnPropertyChanged("CurrentAddedSoftwareItem");
			}
		}

		public string SearchString
		{
			get { return _searchString; }
			// Each assignment re-filters at once. The field is set first because
			// GetFilteredCollection reads _searchString.
			set { _searchString = value; OnPropertyChanged("SearchString"); GetFilteredCollection(); }
		}

        public LicenseDetailsViewModel()
        {
            // With no arguments the view model loads the licence whose id is 1.
            InitializeViewModel("1");
        }

        public LicenseDetailsViewModel(string licenseId, string searchString)
        {
          
            InitializeViewModel(licenseId);
        }

        public void InitializeViewModel(string licenseId)
        {
            CommandAddProgram = new Command(o => AddProgram());
            CommandRemoveProgram = new Command(o => RemoveProgram());
                        
            AllPrograms = new RangeEnabledObservableCollection<SoftwareLibrary>();
            AddedProducts = new RangeEnabledObservableCollection<SoftwareLibrary>();
            FilteredPrograms = new RangeEnabledObservableCollection<SoftwareLibrary>();
            // Keeps AddedProductsCorrect and IsCorrect in step with every add or remove. The
            // handler reads Item, so AddedProducts must not change before GetLicense has set Item.
            AddedProducts.CollectionChanged += ContentCollectionChanged;

            // Convert.ToInt32 throws a FormatException for a non-numeric id, so licenseId must be
            // a decimal integer string.
            GetLicense(Convert.ToInt32(licenseId));

			var addedPrograms = repository.SoftwareLibraryCatalog.GetSoftwareLibraryByLicense(Item);
			// This runs after GetLicense because the repository query takes the loaded Item.
			AddedProducts.InsertRange(addedPrograms);

            AllPrograms.InsertRange(repository.SoftwareLibraryCatalog.SoftwareLibrariesDictionaryForLicense);
            // Filtering must come after both lists are filled, since it leaves out products
            // already in AddedProducts.
            GetFilteredCollection();

            var divisions = new RangeEnabledObservableCollection<BaseDetailsDivisionModel>();
            var di = new LicenseDetailsDivisionModel()
            {
                Id = 0,
                Title = Resources.DetailedInfo_Title,
                TitleForLargeContent = Resources.DetailedInfo_Title,
                ImageActive = "pack://application:,,,/Images/License/LicenseActive64.png",
                ImageNotActive = "pack://application:,,,/Images/License/LicenseNotActive64.png",
                Image = "pack://application:,,,/Images/License/LicenseActive64.png",
                FieldsEnabled = false,
                SelectedFieldIndex = -1,                    
                Templates = new Dictionary<DetailsType, DataTemplate>()
                {
                    { DetailsType.View, Application.Current.FindResource("LicenseDetailsInfoViewer") as DataTemplate },
                    {DetailsType.Edit, Application.Current.FindResource("LicenseDetailsInfoEditor") as DataTemplate}
                },
                Fields = new List<DetailsSmallContentField>()
                {
                    new DetailsSmallContentField()
                    {
                        // RefreshDivisionsFields reads these four fields back by position (0 name,
                        // 1 start, 2 end, 3 rights), so their order here must not change.
                        Caption =  Resources.LicenseData_Name,
                        Value = Item.Name,
                        Vis = Visibility.Visible
                    },
                    new DetailsSmallContentField()
                    {
                        Caption = Resources.LicenseData_ActivationDate,
                        Value = Item.DateStart.ToString("dd.MM.yyyy"),
                        Vis = Visibility.Visible
                    },
                    new DetailsSmallContentField()
                    {
                        Caption = Resources.LicenseData_ExpirationDate,
                        Value = Item.IsPerpetual == false && Item.DateEnd != null
                            ? ((DateTime) Item.DateEnd).ToString("dd.MM.yyyy")
                            : Resources.LicenseData_Perpetual,
                        Vis = Visibility.Visible
                    },
                    new DetailsSmallContentField()
                    {
                        Caption = Resources.LicenseData_QuantityRights,
                        Value = Item.NumberRights.ToString(),
                        Vis = Visibility.Visible
                    }
                }
            };
            divisions.Add(di);

            divisions.Add(new LicenseDetailsDivisionModel()
            {
                Id = 1,
                Title = Resources.BackMenu_Software,
                TitleForLargeContent = Resources.BackMenu_Software,
                ImageActive = "pack://application:,,,/Images/ProgramsActive24.png",
                ImageNotActive = "pack://application:,,,/Images/ProgramsNotActive24.png",
                Image = "pack://application:,,,/Images/ProgramsNotActive24.png",
                FieldsEnabled = false,
                SelectedFieldIndex = -1,
                Templates = new Dictionary<DetailsType, DataTemplate>()
                {
                    { DetailsType.View, Application.Current.FindResource("LicenseDetailsProductsViewer") as DataTemplate },
                    {DetailsType.Edit, Application.Current.FindResource("LicenseDetailsProductsEditor") as DataTemplate}
                },
                Fields = new List<DetailsSmallContentField>()
                {
                    new DetailsSmallContentField()
                    {
                        // This counts Item.LicenseProducts, the saved list, not AddedProducts, so
                        // the number only changes when Save or Cancel refreshes it.
                        Caption =  Resources.Software_All,
                        Value = Item.LicenseProducts.Count.ToString(),
                        Vis = Visibility.Visible
                    }
                }
            });
            Divisions =  divisions;
            // The screen opens in view mode on the licence-facts division.
            CurrentDetailsType = DetailsType.View;
            CurrentDivision = Divisions[0];

            // The buttons start in view mode: only Edit is visible until EditButtonMethod swaps
            // them.
            CancelButton = new ControlWithPathModel()
            {
                Visibility = Visibility.Collapsed,
                ControlCommand = new Command(o => CancelButtonMethod())
            };

            EditButton = new ControlWithPathModel()
            {
                Visibility = Visibility.Visible,
                ControlCommand = new Command(o => EditButtonMethod()),
            };

            SaveButton = new ControlWithPathModel()
            {
                Visibility = Visibility.Collapsed,
                ControlCommand = new Command(o => SaveButtonMethod()),
                IsEnabled = true
            };
        }

        public ControlWithPathModel CancelButton
        {
            get
            {
                return _cancelButton;
            }
            set
            {
                _cancelButton = value;
                OnPropertyChanged("CancelButton");
            }
        }

		public ControlWithPathModel EditButton
		{
			get
			{
				return _editButton;
			}
			set
			{
				_editButton = value;
				OnPropertyChanged("EditButton");
			}
		}

		public ControlWithPathModel SaveButton
		{
			get
			{
				return _saveButton;
			}
			set
			{
				_saveButton = value;
				OnPropertyChanged("SaveButton");
			}
		}

		public ICommand CommandAddProgram { get; set; }
		public ICommand CommandRemoveProgram { get; set; }

        public void ContentCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The flag is recomputed on every change, so removing the last product turns it back
            // off, which the AddedProducts setter alone never does.
            AddedProductsCorrect = AddedProducts != null && AddedProducts.Count != 0;
            IsCorrect = Item.FieldsIsCorrect && AddedProductsCorrect;
        }

		public void GetLicense(int licenseId)
		{			
			// FirstOrDefault returns null for an unknown id, and the next line dereferences Item,
			// so the id must exist among the repository's Licenses.
			Item = repository.LicensesInfoOperation.Licenses.FirstOrDefault(l => l.Id == licenseId);
            // Item reports changes in its own field validity through this callback. Each newly
            // loaded Item needs it attached again, which is why Cancel goes through GetLicense.
            Item.FieldsIsCorrectAction = () =>
            {
                IsCorrect = Item.FieldsIsCorrect && AddedProductsCorrect;
            };
            Item.NameForCustom = Item.NameForCustom;
		}

		public void RefreshDivisionsFields()
        {
            // Fixed indexes match the division and field order built in InitializeViewModel.
            Divisions[0].Fields[0].Value = Item.Name;
            Divisions[0].Fields[1].Value = Item.DateStart.ToString("dd.MM.yyyy");
            // A date is shown only when the licence is not perpetual and has an end date. A
            // non-perpetual licence with no end date also shows the perpetual text. The format
            // dd.MM.yyyy gives day, month and four-digit year separated by dots.
            Divisions[0].Fields[2].Value = Item.IsPerpetual == false && Item.DateEnd != null
                ? ((DateTime) Item.DateEnd).ToString("dd.MM.yyyy")
                : Resources.LicenseData_Perpetual;
            Divisions[0].Fields[3].Value = Item.NumberRights.ToString();
            Divisions[1].Fields[0].Value = Item.LicenseProducts.Count.ToString();
        }

		public void CancelButtonMethod()
		{
            CurrentDetailsType = DetailsType.View;
            // Re-reads the licence through a new repository to drop unsaved field edits (the old
            // context would hand back the edited instance), then rewrites the displayed values from it.
            ReInitDataBase();
            GetLicense(Item.Id);
            RefreshDivisionsFields();

            EditButton.Visibility = Visibility.Visible;
            SaveButton.Visibility = Visibility.Collapsed;
            CancelButton.Visibility = Visibility.Collapsed;
		}

		public void EditButtonMethod()
		{
            CurrentDetailsType = DetailsType.Edit;
			EditButton.Visibility = Visibility.Collapsed;
			SaveButton.Visibility = Visibility.Visible;
			CancelButton.Visibility = Visibility.Visible;
		}

		public void SaveButtonMethod()
		{
			CurrentDetailsType = DetailsType.View;
            
			// The repository attaches the added products by id and returns the licence object that
			// replaces Item. That returned object is what gets stored next, so the two calls must
			// stay in this order.
			Item = repository.LicensesInfoOperation.AddProductListToLicense(Item, AddedProducts.Select(p => p.Id));
			repository.LicensesInfoOperation.CreateUpdateLicenseInfo(Item);

		    // Refreshing after the save makes the product count reflect the new
		    // Item.LicenseProducts.
		    RefreshDivisionsFields();
            EditButton.Visibility = Visibility.Visible;
			SaveButton.Visibility = Visibility.Collapsed;
			CancelButton.Visibility = Visibility.Collapsed;
		}

		void AddProgram()
		{
		    // The null check covers the command firing with nothing selected. After the re-filter,
		    // the chosen product leaves FilteredPrograms because it is now in AddedProducts.
		    if (CurrentAllSoftwareItem != null)
		    {
		        AddedProducts.Add(_currentAllProgramsItem);
                GetFilteredCollection();
            }
        }

		void RemoveProgram()
		{
		    if (CurrentAddedSoftwareItem != null)
		    {
                // Removing the product from AddedProducts lets the re-filter put it back into
                // FilteredPrograms if it still matches the search text.
                AddedProducts.Remove(_currentAddedProgramsItem);
                GetFilteredCollection();
            }
        }

        public void CurrentDetailsDivisionChanged()
        {
        }

        public void GetFilteredCollection()
        {
            // Names are matched case-insensitively by substring, products already added are
            // dropped, and the rest are sorted by name. For example, with all products Alpha, Beta
            // and Gamma, Beta added and search text a, the result is Alpha and Gamma. An empty
            // search text matches every name.
            var filteredClientList = AllPrograms.Where(p => p.Name.ToLower().Contains(_searchString.ToLower())).Except(AddedProducts).OrderBy(p => p.Name);

            // Only the differences are applied. If the list held Alpha and Beta and the new result
            // is Alpha and Gamma, Beta is removed and Gamma is added. Except compares by
            // SoftwareLibrary's equality and also drops duplicates.
            var toRemove = FilteredPrograms.Select(lp => lp).Except(filteredClientList.Select(t => t)).ToList();
            var toAdd = filteredClientList.Select(t => t).Except(FilteredPrograms.Select(lp => lp)).ToList();
            toRemove.ForEach(action => FilteredPrograms.Remove(action));
            // When the list is empty after the removals, the additions go in with one InsertRange
            // call; otherwise they are appended one by one.
            if (_filteredPrograms.Count > 0)
            {
                toAdd.ForEach(action => FilteredPrograms.Add(action));
            }
            else
            {
                FilteredPrograms.InsertRange(toAdd);
            }
        }
    }
}
