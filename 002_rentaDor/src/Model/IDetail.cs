/*
 * One division of a details page: its titles and images, its small fields with the selected one,
 * and whether its large content is shown.
 */
using System.Collections.Generic;
using System.Windows;

namespace rentaDor.Model
{
    public interface IDetail
    {
        int Id { get; set; }
        string Title { get; set; }
        string TitleForLargeContent { get; set; }
        Visibility LargeContentVis { get; set; }
        string Image { get; set; }
        string ImageActive { get; set; }
        string ImageNotActive { get; set; }
        bool FieldsEnabled { get; set; }
        List<DetailsSmallContentField> Fields { get; set; }
        int SelectedFieldIndex { get; set; }
        void GetContent();
    }
}
