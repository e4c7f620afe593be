/*
 * One division of a details page that can be edited: a DetailsDivision with the templates that
 * show its content in view and in edit mode, and the one in use.
 */
using System.Collections.Generic;
using System.Windows;
using rentaDor.Enumerators;
using rentaDor.Model;

namespace rentaDor.ViewModel.Details
{
    public class BaseDetailsDivisionModel : DetailsDivision
    {
        private Dictionary<DetailsType, DataTemplate> _templates;
        private DataTemplate _contentTemplate;

        public Dictionary<DetailsType, DataTemplate> Templates
        {
            get => _templates;
            set { _templates = value; OnPropertyChanged(); }
        }

        public DataTemplate ContentTemplate
        {
            get => _contentTemplate;
            set { _contentTemplate = value; OnPropertyChanged(); }
        }
    }
}
