/*
 * Describes one detail panel: its id, titles, image, whether its fields are enabled, the list of
 * small fields and which field is selected. It implements IDetail and raises PropertyChanged in
 * each setter via CallerMemberName. LargeContentVis and TitleForLargeContent carry the state for
 * the large layout. Image is the bound picture, while ImageActive and ImageNotActive hold the two
 * candidate paths without notifying.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace rentaDor.Model
{
    public class DetailsDivision:IDetail, INotifyPropertyChanged
    {
        private int _id;
        private string _title;
        private string _titleForLargeContent;
        private Visibility _largeContentVis;
        private string _image;
        private bool _fieldsEnabled;
        /// <summary>
        /// This is a plain List, so adding or removing fields raises nothing; assign a new list to
        /// Fields for the view to refresh.
        /// </summary>
        private List<DetailsSmallContentField> _fields;
        private int _selectedFieldIndex;
        private string _imageActive;
        private string _imageNotActive;

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                OnPropertyChanged();
            }
        }
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }
        public string TitleForLargeContent
        {
            get => _titleForLargeContent;
            set
            {
                _titleForLargeContent = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// For large designs
        /// </summary>
        public Visibility LargeContentVis
        {
            get => _largeContentVis;
            set
            {
                _largeContentVis = value;
                OnPropertyChanged();
            }
        }
        public void GetContent()
        {

        }
        public string Image
        {
            get => _image;
            set
            {
                _image = value;
                OnPropertyChanged();
            }
        }
        public bool FieldsEnabled
        {
            get => _fieldsEnabled;
            set
            {
                _fieldsEnabled = value;
                OnPropertyChanged();
            }
        }
        public List<DetailsSmallContentField> Fields
        {
            get => _fields;
            set
            {
                _fields = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The index is not checked against Fields, so the caller must keep it within the list's
        /// range.
        /// </summary>
        public int SelectedFieldIndex
        {
            get => _selectedFieldIndex;
            set
            {
                _selectedFieldIndex = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Setting these changes nothing on screen by itself; the chosen path has to be copied into
        /// Image.
        /// </summary>
        public string ImageActive { get => _imageActive; set => _imageActive = value; }
        public string ImageNotActive { get => _imageNotActive; set => _imageNotActive = value; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is public, so outside code can raise a notification for a property it
        /// changed by other means.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
