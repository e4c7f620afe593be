/*
 * What a catalog page of the settings does with its items.
 */
using System.Collections.Generic;
using rentaDor.Model;

namespace rentaDor.ViewModel.SettingsViewModels
{
    public interface ICatalogOperations
    {
        IEnumerable<TempCatalogModel> GetItems();
        void AddItem();
        void EditItem();
        void DeleteItem();
        void RestoreItem();
    }
}
