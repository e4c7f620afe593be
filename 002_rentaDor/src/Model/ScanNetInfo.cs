/*
 * Models one computer tile in the network scan view: its name, IP, database status and scan
 * status, plus the brushes and images the tile and its table row bind to. All three constructors
 * read defaults from CurrentTheme, so SetCurrentTheme must have run first; otherwise those values
 * are null. Assigning BDStatus, ScanNetStatus or IsSelected calls SetTileColors, which derives
 * every colour and image from the selection flag and the database status together. IsSelected also
 * keeps the shared MainWindowViewModel.SelectedComputers list in step with the selected tiles.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using rentaDor.Properties;
using rentaDor.ViewModel;

namespace rentaDor.Model
{
    /// <summary>
    /// Класс данных для модального окна
    /// </summary>
    public class ScanNetInfo : INotifyPropertyChanged
    {
        private string _computername;
        private string _bdstatus;
        private string _scanNetStatus;
        private string _scanNetDateTime;
        private Visibility _checkvisibility;
        private string _tileForeground;
        private string _tableForeground;
        private string _background;
        private string _borderBrush;
        private string _rectangleFill;
        /// <summary>
        /// These two backing fields are public. Writing them directly skips PropertyChanged, so the
        /// view updates only through the Image and TileImageCheck properties.
        /// </summary>
        public string _image;
        public string _tileImageCheck;
        private bool _isselected;
        private string _computerIp;

        public ScanNetInfo()
        {
            // ImageName is a path prefix without an extension, and theme suffixes are appended to
            // it. For example, ImageName + "StatusDefaultDefault.png" gives
            // ".../ComputerTile/ComputerTile40StatusDefaultDefault.png".
            ImageName = "pack://application:,,,/Images/ComputerTile/ComputerTile40";
            TileImageCheck = "pack://application:,,,/Images/TileCheck/TileImageCheckStatusDefault.png";
            ImageDefault = ImageName + CurrentTheme.TileImageStatusDefaultDefault;
            ImageSelected = ImageName + CurrentTheme.TileImageStatusDefaultSelected;
            TileForeground = CurrentTheme.TileForegroundStatusDefaultDefault;
            TableForeground = CurrentTheme.TableForegroundStatusDefault;
            Background = CurrentTheme.TileBackgroundDefault;
            BorderBrush = CurrentTheme.TileBorderBrushDefault;
            // In #AARRGGBB form the leading 00 alpha makes this fill fully transparent.
            RectangleFill = "#00B9B9B9";
            // This constructor never calls SetTileColors, so Image and CheckVisibility are set
            // only once a status or selection is assigned.
            ComputerIp = "";
        }

        /// <summary> Конструктор с именем компьютера и фразой на нем с нуля </summary>
        public ScanNetInfo(bool savestatus, string computername, string bdstatus)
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
            // ComputerName is assigned before IsSelected so that a true savestatus adds the real
            // name to SelectedComputers, not null.
            ComputerName = computername;
            // Selecting here runs SetTileColors while BDStatus is still null, which gives default
            // colours; the BDStatus assignment below repaints with the actual status. A false
            // savestatus matches the field's initial value, so the selection list is not touched.
            IsSelected = savestatus;
            BDStatus = bdstatus;
            ComputerIp = "";
        }

        /// <summary> Конструктор с именем компьютера, IP-адресом и статусом </summary>
        public ScanNetInfo(bool savestatus, string computername, string ip, string bdstatus)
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
            ComputerName = computername;
            IsSelected = savestatus;
            // Same order as the constructor above, with the IP assigned between selection and
            // status. Any status other than the recognised strings falls into the default colours.
            ComputerIp = ip;
            BDStatus = bdstatus;
        }

        public string ComputerName
        {
            get { return _computername; }
            set { _computername = value; OnPropertyChanged("ComputerName"); }
        }

        public string BDStatus
        {
            get { return _bdstatus; }
            // The status notification is raised before the repaint, and SetTileColors then raises
            // its own notifications for every brush and image it assigns.
            set { _bdstatus = value; OnPropertyChanged("BDStatus"); SetTileColors(); }
        }

        public string ScanNetStatus
        {
            get { return _scanNetStatus; }
            // SetTileColors does not read the scan status, so this call only re-applies the
            // colours for the current selection and database status.
            set { _scanNetStatus = value; OnPropertyChanged("ScanNetStatus"); SetTileColors(); }
        }

        public string ScanNetDateTime
        {
            get { return _scanNetDateTime; }
            set { _scanNetDateTime = value; OnPropertyChanged("ScanNetDateTime"); }
        }

        public Visibility CheckVisibility
        {
            get { return _checkvisibility; }
            set { _checkvisibility = value; OnPropertyChanged("CheckVisibility"); }
        }

        public string TileForeground
        {
            get { return _tileForeground; }
            set { _tileForeground = value; OnPropertyChanged("TileForeground"); }
        }

        public string TableForeground
        {
            get { return _tableForeground; }
            set { _tableForeground = value; OnPropertyChanged("TableForeground"); }
        }

        public string Background
        {
            get { return _background; }
            set { _background = value; OnPropertyChanged("Background"); }
        }

        public string BorderBrush
        {
            get { return _borderBrush; }
            set { _borderBrush = value; OnPropertyChanged("BorderBrush"); }
        }

        public string RectangleFill
        {
            get { return _rectangleFill; }
            set { _rectangleFill = value; OnPropertyChanged("RectangleFill"); }
        }

        public string Image
        {
            get { return _image; }
            set { _image = value; OnPropertyChanged("Image"); }
        }

        public string TileImageCheck
        {
            get { return _tileImageCheck; }
            set { _tileImageCheck = value; OnPropertyChanged("TileImageCheck"); }
        }
        
        /// <summary>
        /// ImageName, ImageSelected and ImageDefault raise no notifications. They only feed
        /// SetTileColors, which copies one of the last two into Image.
        /// </summary>
        public string ImageName { get; set; }

        public string ImageSelected { get; set; }

        public string ImageDefault { get; set; }

        /// <summary> Был ли компьютер выбран для опроса </summary>
        public bool IsSelected
        {
            get => _isselected;
            set
            {
                // The change is compared before the field is overwritten, so the shared list is
                // touched only on a real change, while colours are repainted on every assignment.
                bool result = _isselected != value;
                _isselected = value;
                OnPropertyChanged(nameof(IsSelected));
                SetTileColors();

                if (result)
                {
                    //Добавление выбранного компьютера в MainWindowViewModel.SelectedComputers
                    if (_isselected)
                    {
                        // The lookup keeps each name in the shared list at most once, even when
                        // several assignments select tiles with the same name.
                        if (MainWindowViewModel.SelectedComputers.FirstOrDefault(r => r == ComputerName) == null)
                        {
                            MainWindowViewModel.SelectedComputers.Add(ComputerName);
                        }
                    }
                    else //Удаление выбранного компьютера из MainWindowViewModel.SelectedComputers
                    {
                        // Removal happens only when the name is found by exact string equality.
                        if (MainWindowViewModel.SelectedComputers.FirstOrDefault(r => r == ComputerName) != null)
                        {
                            MainWindowViewModel.SelectedComputers.Remove(ComputerName);
                        }
                    }
                }
            }
        }

        public string ComputerIp
        {
            get { return _computerIp; }
            set { _computerIp = value; OnPropertyChanged("ComputerIp"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Raises PropertyChanged only when at least one handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary> Установка цветов плитки в зависимости от выбранного состояния компьютера </summary>
        private void SetTileColors()
        {
            // Status strings are matched exactly and case-sensitively: "Да" and "Yes" count as Ok,
            // "Error" as error, and "Нет", "No", null or anything else falls to default. For
            // example, a selected tile with BDStatus "Yes" gets the Ok selected foreground, the
            // StatusOkSelected image and the Ok check image.
            if (_isselected)
            {
                switch (_bdstatus)
                {
                    case "Да":
                    case "Yes":
                        TileForeground = CurrentTheme.TileForegroundStatusOkSelected;
                        TableForeground = CurrentTheme.TableForegroundStatusOk;
                        ImageDefault = ImageName + CurrentTheme.TileImageStatusOkDefault;
                        ImageSelected = ImageName + CurrentTheme.TileImageStatusOkSelected;
                        TileImageCheck = "pack://application:,,,/Images/TileCheck/TileImageCheckStatusOk.png";
                        break;
                    case "Error":
                        // The error case leaves TileImageCheck as it was, so the tile keeps
                        // whichever check image an earlier status set.
                        TileForeground = CurrentTheme.TileForegroundStatusErrorSelected;
                        TableForeground = CurrentTheme.TableForegroundStatusError;
                        ImageDefault = ImageName + CurrentTheme.TileImageStatusErrorDefault;
                        ImageSelected = ImageName + CurrentTheme.TileImageStatusErrorSelected;
                        break;
                    case "Нет":
                    case "No":
                    default:
                        TileForeground = CurrentTheme.TileForegroundStatusDefaultSelected;
                        TableForeground = CurrentTheme.TableForegroundStatusDefault;
                        ImageDefault = ImageName + CurrentTheme.TileImageStatusDefaultDefault;
                        ImageSelected = ImageName + CurrentTheme.TileImageStatusDefaultSelected;
                        TileImageCheck = "pack://application:,,,/Images/TileCheck/TileImageCheckStatusDefault.png";
                        break;
                }
                // Background, border and check-mark visibility depend only on selection, not on
                // status.
                Background = CurrentTheme.TileBackgroundSelected;
                BorderBrush = CurrentTheme.TileBorderBrushSelected;
                CheckVisibility = Visibility.Visible;
                // Image is the property the tile binds to, and it switches to the selected variant
                // computed above.
                Image = ImageSelected;
            }
            else
            {
                // Unselected tiles never change TileImageCheck; its last value stays but is hidden
                // because CheckVisibility becomes Collapsed below.
                switch (_bdstatus)
                {
                    case "Да":
                    case "Yes":
                        TileForeground = CurrentTheme.TileForegroundStatusOkDefault;
                        TableForeground = CurrentTheme.TableForegroundStatusOk;
                        ImageDefault = ImageName + CurrentTheme.TileImageStatusOkDefault;
                        ImageSelected = ImageName + CurrentTheme.TileImageStatusOkSelected;
                        break;
                    case "Error":
                        TileForeground = CurrentTheme.TileForegroundStatusErrorDefault;
                        TableForeground = CurrentTheme.TableForegroundStatusError;
                        ImageDefault = ImageName + CurrentTheme.TileImageStatusErrorDefault;
                        ImageSelected = ImageName + CurrentTheme.TileImageStatusErrorSelected;
                        break;
                    case "Нет":
                    case "No":
                    default:
                        TileForeground = CurrentTheme.TileForegroundStatusDefaultDefault;
                        TableForeground = CurrentTheme.TableForegroundStatusDefault;
                        ImageDefault = ImageName + CurrentTheme.TileImageStatusDefaultDefault;
                        ImageSelected = ImageName + CurrentTheme.TileImageStatusDefaultSelected;
                        break;
                }
                Background = CurrentTheme.TileBackgroundDefault;
                BorderBrush = CurrentTheme.TileBorderBrushDefault;
                CheckVisibility = Visibility.Collapsed;
                Image = ImageDefault;
            }
        }
    }
}
