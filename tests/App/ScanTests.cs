/*
 * The software and hardware inventory's records and the network scan's texts and tiles, as far as
 * they load without WPF: HardwareWmiClass rescales sizes and packs its summary, every hardware kind
 * turns the WMI values it read into its HardwareComputer record, partitions find their disk, the
 * progress texts take the numbers the scan hands them, and every tile image the theme names is
 * shipped. (ScanNetInfo holds a WPF Visibility, so the results file and the save with the licence
 * limit, which carry ScanNetInfo items, can't be loaded here.)
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using rentaDor.Model;
using rentaDor.Model.Hardware;
using Xunit;

namespace rentaDor.Tests
{
    public class ScanTests
    {
        private static readonly Assembly Program = typeof(HardwareWmiClass).Assembly;

        [Theory]
        [InlineData(SizeEnum.Bytes, "1536", "1536")]
        [InlineData(SizeEnum.KiloBytes, "1536", "1.50 KB")]
        [InlineData(SizeEnum.MegaBytes, "3145728", "3.00 MB")]
        [InlineData(SizeEnum.GigaBytes, "1610612736", "1.50 GB")]
        [InlineData(SizeEnum.TeraBytes, "2199023255552", "2.00 TB")]
        [InlineData(SizeEnum.GigaBytes, "unknown", "unknown")]
        public void SizesAreRescaledToTheUnit(SizeEnum unit, string bytes, string expected)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(expected, new HardwareWmiClass().GetSize(unit, bytes));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SummaryHoldsTheFilledValuesShownInIt()
        {
            var board = new BaseBoard();
            Assert.Equal("[]", board.GetSummary());

            board.WmiParameters["Manufacturer"].Value = "ACME";
            board.WmiParameters["Product"].Value = "  ";
            board.WmiParameters["Model"].Value = "X1";
            Assert.Equal("[{\"ResourceName\":\"HardwareProperty_Manufacturer\",\"Value\":\"ACME\"}]", board.GetSummary());

            var cache = new CacheMemory();
            cache.WmiParameters["Level"].Value = "3";
            Assert.Contains("\"ResourceName\":\"HardwareProperty_LevelCacheMemory\",\"Value\":\"3\"", cache.GetSummary());
        }

        /// <summary>
        /// Each kind, filled with a different value per WMI property, gives one record of its own
        /// hardware type with one detail record below it (the adapter configuration has none), and
        /// the fields named after a property hold that property's value, not another one's.
        /// </summary>
        [Fact]
        public void EveryHardwareKindMapsItsValuesToItsRecord()
        {
            new HardwareScan();
            var ids = new List<long>();
            foreach (var kind in Kinds())
            {
                var hardware = (HardwareWmiClass)Activator.CreateInstance(kind);
                var number = 0L;
                foreach (var parameter in hardware.WmiParameters.Values)
                    parameter.Value = (++number << 30).ToString();
                var read = hardware.WmiParameters.Values.Select(parameter => parameter.Value).ToList();
                var matched = 0;

                var item = hardware.GetDataItem();

                Assert.Same(item, hardware.DataItem);
                Assert.Equal(item.HardwareTypeId, item.HardwareType_Id);
                ids.Add(item.HardwareTypeId);
                var leaves = Leaves(item).ToList();
                var typeName = Enum.GetName(typeof(rentaDor.Data.Enumerators.HardwareType), (int)item.HardwareTypeId);
                Assert.True(string.Equals(typeName, hardware.Caption, StringComparison.OrdinalIgnoreCase)
                    || leaves.Any(leaf => string.Equals(typeName, leaf.GetType().Name, StringComparison.OrdinalIgnoreCase)),
                    kind.Name + " is stored as " + typeName);
                Assert.True(kind == typeof(NetworkAdapterConfiguration) || leaves.Count == 1 && leaves[0] != item, kind.Name);

                foreach (var record in leaves.Concat(new[] { item }))
                    foreach (var field in record.GetType().GetProperties().Where(property => property.PropertyType == typeof(string)))
                    {
                        if (!hardware.WmiParameters.TryGetValue(field.Name, out var own)) continue;
                        var value = (string)field.GetValue(record);
                        if (value == own.Value)
                            matched++;
                        else
                            Assert.False(read.Contains(value) || hardware.WmiParameters.Values.Any(parameter => parameter.Value == value),
                                kind.Name + "." + record.GetType().Name + "." + field.Name + " holds another property's value");
                    }
                Assert.True(matched > 0 || kind == typeof(NetworkAdapterConfiguration), kind.Name);
            }
            Assert.Equal(ids.Count, ids.Distinct().Count());
        }

        [Fact]
        public void PartitionsAreStoredUnderTheirDisk()
        {
            new HardwareScan();
            var disk = new rentaDor.Model.Hardware.DiskDrive();
            disk.WmiParameters["Index"].Value = "1";
            disk.WmiParameters["Model"].Value = "Disk One";
            disk.GetDataItem();

            var partition = new rentaDor.Model.Hardware.DiskPartition();
            partition.WmiParameters["DiskIndex"].Value = "1";
            partition.WmiParameters["Name"].Value = "Disk #1, Partition #0";
            var onDisk = Assert.Single(partition.GetDataItem().DiskDrives);
            Assert.Equal("Disk One", onDisk.Model);
            Assert.Equal("1", Assert.Single(onDisk.DiskPartitions).DiskIndex);

            var orphan = new rentaDor.Model.Hardware.DiskPartition();
            orphan.WmiParameters["DiskIndex"].Value = "2";
            var placeholder = Assert.Single(orphan.GetDataItem().DiskDrives);
            Assert.Equal("2", placeholder.Index);
            Assert.Equal("", placeholder.Model);
            Assert.Single(placeholder.DiskPartitions);
        }

        /// <summary>
        /// The scan's progress and result texts show the counts the code formats into them.
        /// </summary>
        [Fact]
        public void ScanTextsTakeTheirNumbers()
        {
            var resources = Program.GetType("rentaDor.Properties.Resources", true);
            foreach (var (name, count) in new[] { ("Message_ScanComplated", 1), ("Message_CheckForAllow", 2), ("Message_Allowed", 1),
                ("Message_DefinitionNetNames", 2), ("Message_Definitioned", 1), ("Message_Inventorisation", 1) })
            {
                var text = (string)resources.GetProperty(name, BindingFlags.Static | BindingFlags.Public).GetValue(null);
                var numbers = Enumerable.Range(0, count).Select(n => (object)(n + 700)).ToArray();
                var shown = string.Format(text, numbers);
                Assert.All(numbers, n => Assert.Contains(n.ToString(), shown));
            }
        }

        [Fact]
        public void EveryTileImageOfTheThemeIsShipped()
        {
            CurrentTheme.SetCurrentTheme(0);
            var shipped = new HashSet<string>();
            using (var reader = new ResourceReader(Program.GetManifestResourceStream("rentaDor.g.resources")))
                foreach (DictionaryEntry entry in reader)
                    shipped.Add((string)entry.Key);

            foreach (var image in typeof(CurrentTheme).GetFields().Where(field => field.Name.StartsWith("TileImageStatus")))
                Assert.True(shipped.Contains(("images/computertile/computertile40" + image.GetValue(null)).ToLowerInvariant()), image.Name);
        }

        private static IEnumerable<Type> Kinds()
        {
            Type[] types;
            try
            {
                types = Program.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(type => type != null).ToArray();
            }
            return types.Where(type => type.IsSubclassOf(typeof(HardwareWmiClass)));
        }

        /// <summary>
        /// The detail records below a record: those of its collections, down to the records that
        /// hold none.
        /// </summary>
        private static IEnumerable<object> Leaves(object record)
        {
            var below = record.GetType().GetProperties()
                .Where(property => property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Entity.Core.Objects.DataClasses.EntityCollection<>))
                .SelectMany(property => ((IEnumerable)property.GetValue(record)).Cast<object>())
                .ToList();
            return below.Count == 0 ? new[] { record } : below.SelectMany(Leaves);
        }
    }
}
