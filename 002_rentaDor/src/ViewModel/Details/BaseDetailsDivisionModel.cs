/*
 * One division of a details page: its titles, images and small fields, and the templates that
 * show its content in view and in edit mode, with the one in use.
 */
using System.Collections.Generic;
using System.Windows;
using rentaDor.Enumerators;
using rentaDor.Model;

namespace rentaDor.ViewModel.Details
{
    public class BaseDetailsDivisionModel : BaseModel
    {
        private int _id;
        private string _title;
        private string _titleForLargeContent;
        private string _image;
        private string _imageActive;
        private string _imageNotActive;
        private bool _fieldsEnabled;
        private int _selectedFieldIndex;
        private List<DetailsSmallContentField> _fields;
        private Dictionary<DetailsType, DataTemplate> _templates;
        private DataTemplate _contentTemplate;

        public int Id
        {
            get => _id;
            set { _id = value; OnPropertyChanged("Id"); }
        }

        public string Title
        {
            get => _title;
            set { _title = value; OnPropertyChanged("Title"); }
        }

        public string TitleForLargeContent
        {
            get => _titleForLargeContent;
            set { _titleForLargeContent = value; OnPropertyChanged("TitleForLargeContent"); }
        }

        public string Image
        {
            get => _image;
            set { _image = value; OnPropertyChanged("Image"); }
        }

        public string ImageActive
        {
            get => _imageActive;
            set { _imageActive = value; OnPropertyChanged("ImageActive"); }
        }

        public string ImageNotActive
        {
            get => _imageNotActive;
            set { _imageNotActive = value; OnPropertyChanged("ImageNotActive"); }
        }

        public bool FieldsEnabled
        {
            get => _fieldsEnabled;
            set { _fieldsEnabled = value; OnPropertyChanged("FieldsEnabled"); }
        }

        public int SelectedFieldIndex
        {
            get => _selectedFieldIndex;
            set { _selectedFieldIndex = value; OnPropertyChanged("SelectedFieldIndex"); }
        }

        public List<DetailsSmallContentField> Fields
        {
            get => _fields;
            set { _fields = value; OnPropertyChanged("Fields"); }
        }

        public Dictionary<DetailsType, DataTemplate> Templates
        {
            get => _templates;
            set { _templates = value; OnPropertyChanged("Templates"); }
        }

        public DataTemplate ContentTemplate
        {
            get => _contentTemplate;
            set { _contentTemplate = value; OnPropertyChanged("ContentTemplate"); }
        }
    }
}
