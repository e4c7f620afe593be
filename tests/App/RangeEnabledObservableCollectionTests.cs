/*
 * The collection every list page fills: InsertRange appends the rows in order and tells the views
 * once, with a Reset, instead of once a row.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using ScanOperations.Abstractions.BaseClass;
using Xunit;

namespace rentaDor.Tests
{
    public class RangeEnabledObservableCollectionTests
    {
        [Fact]
        public void InsertRangeAppendsAndRaisesOneReset()
        {
            var collection = new RangeEnabledObservableCollection<string> { "a" };
            var changes = new List<NotifyCollectionChangedAction>();
            collection.CollectionChanged += (sender, e) => changes.Add(e.Action);
            var properties = new List<string>();
            ((INotifyPropertyChanged)collection).PropertyChanged += (sender, e) => properties.Add(e.PropertyName);

            collection.InsertRange(new[] { "b", "c" });

            Assert.Equal(new[] { "a", "b", "c" }, collection);
            Assert.Equal(NotifyCollectionChangedAction.Reset, Assert.Single(changes));
            Assert.Equal(new[] { "Count", "Item[]" }, properties);
        }
    }
}
