/*
 * Models one scanned machine as a selectable tile whose colours, images and check mark follow its
 * scan status and selection. Setting ScanPOStatus or IsSelected calls SetTileColors, which reads
 * the static CurrentTheme values and rewrites every display property, each raising PropertyChanged
 * for the bound view. IsSelected also keeps the shared MainWindowViewModel.SelectedComputers list
 * in step by adding or removing the machine's Name whenever the selection actually flips. Name
 * should therefore be set before the tile is selected.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Linq;
using rentaDor.ViewModel;

namespace rentaDor.Model
{
    public class Computer : INotifyPropertyChanged
    {
        private long _id;
        private string _name;
        private string _macaddress;
        private string _osname;
        private string _osversion;
        private string _ospublisher;
        private string _scanPOStatus;
        private string _scanPoDateTime;
        public string AdditionalInformation;
        private Visibility _checkvisibility;
        private string _tileForeground;
        private string _tableForeground;
        private string _background;
        private string _borderBrush;
        private string _rectangleFill;
        /// <summary>
        /// These public fields back Image and TileImageCheck. Writing them directly skips the
        /// notification the properties raise, so the tile would not redraw.
        /// </summary>
        public string _image;
        public string _tileImageCheck;
        /// <summary>
        /// The base path of the tile image without its status suffix. ImageDefault and
        /// ImageSelected are this path plus a theme suffix, and Image shows one of them.
        /// </summary>
        private string _imageName;
        private string _imageSelected;
        private string _imageDefault;
        private bool _isselected;

        /// <summary>
        /// Starts the tile in the unknown, unselected look. Image itself stays null until
        /// ScanPOStatus or IsSelected is first set, since only SetTileColors assigns it.
        /// </summary>
        public Computer()
        {
            ImageName = "pack://application:,,,/Images/ComputerTile/ComputerTile40";
            TileImageCheck = "pack://application:,,,/Images/TileCheck/TileImageCheckStatusDefault.png";
            ImageDefault = ImageName + CurrentTheme.TileImageStatusDefaultDefault;
            ImageSelected = ImageName + CurrentTheme.TileImageStatusDefaultSelected;
            TileForeground = CurrentTheme.TileForegroundStatusDefaultDefault;
            TableForeground = CurrentTheme.TableForegroundStatusDefault;
            Background = CurrentTheme.TileBackgroundDefault;
            BorderBrush = CurrentTheme.TileBorderBrushDefault;
            RectangleFill = "#00B9B9B9";
        }
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged();
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged();
            }
        }
        public string MacAddress
        {
            get { return _macaddress; }
            set
            {
                _macaddress = value;
                OnPropertyChanged();
            }
        }
        public string OSName
        {
            get { return _osname; }
            set
            {
                _osname = value;
                OnPropertyChanged();
            }
        }
        public string OSVersion
        {
            get { return _osversion; }
            set
            {
                _osversion = value;
                OnPropertyChanged();
            }
        }
        public string OSPublisher
        {
            get { return _ospublisher; }
            set
            {
                _ospublisher = value;
                OnPropertyChanged();
            }
        }
        public string ScanPOStatus
        {
            get { return _scanPOStatus; }
            set
            {
                _scanPOStatus = value;
                OnPropertyChanged();
                // The colours are recomputed after the notification. A new status such as "Error"
                // switches the foreground, table colour and images at once and keeps the current
                // selection state.
                SetTileColors();
            }
        }
        public string ScanPoDateTime
        {
            get { return _scanPoDateTime; }
            set
            {
                _scanPoDateTime = value;
                OnPropertyChanged();
            }
        }
        public Visibility CheckVisibility
        {
            get { return _checkvisibility; }
            set
            {
                _checkvisibility = value;
                OnPropertyChanged();
            }
        }
        public string TileForeground
        {
            get { return _tileForeground; }
            set
            {
                _tileForeground = value;
                OnPropertyChanged();
            }
        }
        public string TableForeground
        {
            get { return _tableForeground; }
            set
            {
                _tableForeground = value;
                OnPropertyChanged();
            }
        }
        public string Background
        {
            get { return _background; }
            set
            {
                _background = value;
                OnPropertyChanged();
            }
        }
        public string BorderBrush
        {
            get { return _borderBrush; }
            set
            {
                _borderBrush = value;
                OnPropertyChanged();
            }
        }
        public string RectangleFill
        {
            get { return _rectangleFill; }
            set
            {
                _rectangleFill = value;
                OnPropertyChanged();
            }
        }
        public string Image
        {
            get { return _image; }
            set
            {
                _image = value;
                OnPropertyChanged();
            }
        }
        public string TileImageCheck
        {
            get { return _tileImageCheck; }
            set
            {
                _tileImageCheck = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// These three raise no notification. They only feed SetTileColors, which copies one of
        /// them into Image.
        /// </summary>
        public string ImageName { get => _imageName; set => _imageName = value; }
        public string ImageSelected { get => _imageSelected; set => _imageSelected = value; }
        public string ImageDefault { get => _imageDefault; set => _imageDefault = value; }

        public bool IsSelected
        {
            get { return _isselected; }
            set
            {
                // Despite its name, this is true when the value actually changes. The list update
                // below runs only then, while the notification and colour refresh run on every
                // assignment.
                var oldValue = _isselected != value;
                _isselected = value;
                OnPropertyChanged();
                SetTileColors();

                // Re-assigning the same value stops here, so repeated sets leave SelectedComputers
                // untouched.
                if (!oldValue) return;
                if (_isselected)
                {
                    // The lookup compares by name string, so two tiles with the same Name share
                    // one entry: selecting both adds it once, and deselecting either one removes
                    // it.
                    if (MainWindowViewModel.SelectedComputers.FirstOrDefault(r => r == Name) == null)
                    {
                        // The entry holds Name as it is now; renaming the computer later does not
                        // update the list.
                        MainWindowViewModel.SelectedComputers.Add(Name);
                    }
                }
                else
                {
                    if (MainWindowViewModel.SelectedComputers.FirstOrDefault(r => r == Name) != null)
                    {
                        MainWindowViewModel.SelectedComputers.Remove(Name);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses colours and images by _scanPOStatus, then by _isselected. For example, status
        /// "Ok" and selected gives TileForegroundStatusOkSelected, the Ok check image,
        /// ImageSelected built from the Ok suffix, and Image set to that path.
        /// </summary>
        private void SetTileColors()
        {
            switch (_scanPOStatus)
            {
                case "Ok":
                    TileForeground = _isselected ? CurrentTheme.TileForegroundStatusOkSelected : CurrentTheme.TileForegroundStatusOkDefault;
                    TableForeground = CurrentTheme.TableForegroundStatusOk;
                    ImageDefault = ImageName + CurrentTheme.TileImageStatusOkDefault;
                    ImageSelected = ImageName + CurrentTheme.TileImageStatusOkSelected;
                    // When the tile is not selected, the check image is left as it was. It stays
                    // hidden because CheckVisibility becomes Collapsed below.
                    TileImageCheck = _isselected ? "pack://application:,,,/Images/TileCheck/TileImageCheckStatusOk.png" : TileImageCheck;
                    break;
                // This branch leaves TileImageCheck as it stands, so a selected Error tile keeps
                // the check image from its previous state.
                case "Error":
                    TileForeground = _isselected ? CurrentTheme.TileForegroundStatusErrorSelected: CurrentTheme.TileForegroundStatusErrorDefault;
                    TableForeground = CurrentTheme.TableForegroundStatusError;
                    ImageDefault = ImageName + CurrentTheme.TileImageStatusErrorDefault;
                    ImageSelected = ImageName + CurrentTheme.TileImageStatusErrorSelected;
                    break;
                // "Unknow" shares the default branch, so null, empty or any unrecognised status
                // gets the neutral look.
                case "Unknow":
                default:
                    TileForeground = _isselected ? CurrentTheme.TileForegroundStatusDefaultSelected : CurrentTheme.TileForegroundStatusDefaultDefault;
                    TableForeground = CurrentTheme.TableForegroundStatusDefault;
                    ImageDefault = ImageName + CurrentTheme.TileImageStatusDefaultDefault;
                    ImageSelected = ImageName + CurrentTheme.TileImageStatusDefaultSelected;
                    TileImageCheck = _isselected ? "pack://application:,,,/Images/TileCheck/TileImageCheckStatusDefault.png" : TileImageCheck;
                    break;
            }

            // These lines run after the switch for every status. Image must be set last because it
            // copies the ImageSelected or ImageDefault just rebuilt above.
            Background = _isselected ? CurrentTheme.TileBackgroundSelected : CurrentTheme.TileBackgroundDefault;
            BorderBrush = _isselected ? CurrentTheme.TileBorderBrushSelected : CurrentTheme.TileBorderBrushDefault;
            CheckVisibility = _isselected ? Visibility.Visible : Visibility.Collapsed;
            Image = _isselected ? ImageSelected : ImageDefault;

        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter raises the event
        /// for itself without a string.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName]string propertyName="")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
