/*
 * Maps physical disk drives and their partitions into inventory records, with the two classes
 * linked through the shared HardwareScan.DiskDrives collection. DiskDrive rescales its size,
 * builds a HardwareComputer holding one DiskDrive record, and adds a second, separate copy of that
 * record to HardwareScan.DiskDrives. DiskPartition later looks up a drive in that collection by
 * matching the drive's Index to its own DiskIndex. It copies the match, or a placeholder when none
 * is found, and places its partition record under the copy. Drive items must therefore be produced
 * before partition items, or every partition gets a placeholder drive.
 */
using System.Collections.Generic;
using System.Linq;
using rentaDor.Data.Model;

namespace rentaDor.Model.Hardware
{
    /// <summary>
    /// Describes one Win32_DiskDrive result. Besides returning its own data item, it registers the
    /// drive in HardwareScan.DiskDrives so that DiskPartition can find it by index.
    /// </summary>
    public class DiskDrive : HardwareWmiClass
    {
        public DiskDrive()
        {
            Caption = "DiskDrive";
            WmiClass = "Win32_DiskDrive";
            // Index and MediaType use the four-argument constructor with an extra string. Size and
            // the Total counts are WmiUInt64, and the SCSI logical unit, port and target id are
            // WmiUInt16. Every key that GetDataItem reads by name must exist here, or that lookup
            // throws KeyNotFoundException.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {
                                { "Manufacturer", new HardwareWmiParameter(ParameterType.WmiString , "Manufacturer", true) },
                                { "Availability", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "Availability", false) },
                                { "BytesPerSector", new HardwareWmiParameter(ParameterType.WmiUInt32 , "BytesPerSector", true) },
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString , "DeviceID", false) },
                                { "FirmwareRevision", new HardwareWmiParameter(ParameterType.WmiString , "FirmwareRevision", true) },
                                { "Index", new HardwareWmiParameter(ParameterType.WmiUInt32 , "Index","HardwareProperty_IndexDrive", true) },
                                { "InterfaceType", new HardwareWmiParameter(ParameterType.WmiString , "InterfaceType", true) },
                                { "MediaLoaded", new HardwareWmiParameter(ParameterType.WmiBoolean , "MediaLoaded", false) },
                                { "MediaType", new HardwareWmiParameter(ParameterType.WmiString , "MediaType", "HardwareProperty_MediaTypeDiskDrive", true) },
                                { "Model", new HardwareWmiParameter(ParameterType.WmiString , "Model", true) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },
                                { "Partitions", new HardwareWmiParameter(ParameterType.WmiUInt32 , "Partitions", true) },
                                { "SCSIBus", new HardwareWmiParameter(ParameterType.WmiUInt32 , "SCSIBus", false) },
                                { "SCSILogicalUnit", new HardwareWmiParameter(ParameterType.WmiUInt16 , "SCSILogicalUnit", false) },
                                { "SCSIPort", new HardwareWmiParameter(ParameterType.WmiUInt16 , "SCSIPort", false) },
                                { "SCSITargetId", new HardwareWmiParameter(ParameterType.WmiUInt16 , "SCSITargetId", false) },
                                { "SectorsPerTrack", new HardwareWmiParameter(ParameterType.WmiUInt32 , "SectorsPerTrack", false) },
                                { "SerialNumber", new HardwareWmiParameter(ParameterType.WmiString , "SerialNumber", true) },
                                { "Signature", new HardwareWmiParameter(ParameterType.WmiUInt32 , "Signature", false) },
                                { "Size", new HardwareWmiParameter(ParameterType.WmiUInt64 , "Size", true) },
                                { "Status", new HardwareWmiParameter(ParameterType.WmiString , "Status", false) },
                                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "StatusInfo", false) },
                                { "TotalCylinders", new HardwareWmiParameter(ParameterType.WmiUInt64 , "TotalCylinders", false) },
                                { "TotalHeads", new HardwareWmiParameter(ParameterType.WmiUInt32 , "TotalHeads", false) },
                                { "TotalSectors", new HardwareWmiParameter(ParameterType.WmiUInt64 , "TotalSectors", false) },
                                { "TotalTracks", new HardwareWmiParameter(ParameterType.WmiUInt64 , "TotalTracks", false) },
                                { "TracksPerCylinder", new HardwareWmiParameter(ParameterType.WmiUInt32 , "TracksPerCylinder", false) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {

            // Size is passed through GetSize with SizeEnum.GigaBytes, and the result is written
            // back into the parameter before anything else. As a result, GetSummary and both
            // DiskDrive records below see the rescaled value rather than the raw byte count
            // reported by WMI.
            WmiParameters["Size"].Value = GetSize(SizeEnum.GigaBytes, WmiParameters["Size"].Value);
            // Type number 7 is set in both id fields, and Manufacturer and Name come straight from
            // the WMI values.
            DataItem = new HardwareComputer
                       {
                           HardwareTypeId = 7,
                           HardwareType_Id = 7,
                           Manufacturer = WmiParameters["Manufacturer"].Value,
                           Name = WmiParameters["Name"].Value,
                           Summary = GetSummary()
                       };
            // This record belongs to the returned item. Here and in the copy below, Availability
            // is taken from the WMI value, and Size already holds the GetSize result.
            DataItem.DiskDrives.Add(new Data.Model.DiskDrive
                                    {
                                        Availability = WmiParameters["Availability"].Value,
                                        BytesPerSector = WmiParameters["BytesPerSector"].Value,
                                        Description = WmiParameters["Description"].Value,
                                        DeviceID = WmiParameters["DeviceID"].Value,
                                        FirmwareRevision = WmiParameters["FirmwareRevision"].Value,
                                        Index = WmiParameters["Index"].Value,
                                        InterfaceType = WmiParameters["InterfaceType"].Value,
                                        MediaLoaded = WmiParameters["MediaLoaded"].Value,
                                        MediaType = WmiParameters["MediaType"].Value,
                                        Model = WmiParameters["Model"].Value,
                                        Partitions = WmiParameters["Partitions"].Value,
                                        SCSIBus = WmiParameters["SCSIBus"].Value,
                                        SCSILogicalUnit = WmiParameters["SCSILogicalUnit"].Value,
                                        SCSIPort = WmiParameters["SCSIPort"].Value,
                                        SCSITargetId = WmiParameters["SCSITargetId"].Value,
                                        SectorsPerTrack = WmiParameters["SectorsPerTrack"].Value,
                                        SerialNumber = WmiParameters["SerialNumber"].Value,
                                        Signature = WmiParameters["Signature"].Value,
                                        Size = WmiParameters["Size"].Value,
                                        Status = WmiParameters["Status"].Value,
                                        StatusInfo = WmiParameters["StatusInfo"].Value,
                                        TracksPerCylinder = WmiParameters["TracksPerCylinder"].Value,
                                        TotalHeads = WmiParameters["TotalHeads"].Value,
                                        TotalSectors = WmiParameters["TotalSectors"].Value,
                                        TotalTracks = WmiParameters["TotalTracks"].Value,
                                        TotalCylinders = WmiParameters["TotalCylinders"].Value
                                    });
            // A second, separately constructed record with the same values goes into
            // HardwareScan.DiskDrives, the collection that DiskPartition searches by Index.
            // Because it is a new object rather than the one above, the returned item and the
            // shared collection never hold the same DiskDrive instance.
            HardwareScan.DiskDrives.Add(new Data.Model.DiskDrive
                                      {
                                          Availability = WmiParameters["Availability"].Value,
                                          BytesPerSector = WmiParameters["BytesPerSector"].Value,
                                          Description = WmiParameters["Description"].Value,
                                          DeviceID = WmiParameters["DeviceID"].Value,
                                          FirmwareRevision = WmiParameters["FirmwareRevision"].Value,
                                          Index = WmiParameters["Index"].Value,
                                          InterfaceType = WmiParameters["InterfaceType"].Value,
                                          MediaLoaded = WmiParameters["MediaLoaded"].Value,
                                          MediaType = WmiParameters["MediaType"].Value,
                                          Model = WmiParameters["Model"].Value,
                                          Partitions = WmiParameters["Partitions"].Value,
                                          SCSIBus = WmiParameters["SCSIBus"].Value,
                                          SCSILogicalUnit = WmiParameters["SCSILogicalUnit"].Value,
                                          SCSIPort = WmiParameters["SCSIPort"].Value,
                                          SCSITargetId = WmiParameters["SCSITargetId"].Value,
                                          SectorsPerTrack = WmiParameters["SectorsPerTrack"].Value,
                                          SerialNumber = WmiParameters["SerialNumber"].Value,
                                          Signature = WmiParameters["Signature"].Value,
                                          Size = WmiParameters["Size"].Value,
                                          Status = WmiParameters["Status"].Value,
                                          StatusInfo = WmiParameters["StatusInfo"].Value,
                                          TracksPerCylinder = WmiParameters["TracksPerCylinder"].Value,
                                          TotalHeads = WmiParameters["TotalHeads"].Value,
                                          TotalSectors = WmiParameters["TotalSectors"].Value,
                                          TotalTracks = WmiParameters["TotalTracks"].Value,
                                          TotalCylinders = WmiParameters["TotalCylinders"].Value
                                      });
            return DataItem;
        }
    }

    /// <summary>
    /// Describes one Win32_DiskPartition result and nests it under a DiskDrive record. When a drive
    /// that DiskDrive registered earlier in HardwareScan.DiskDrives has a matching index, its
    /// details are reused.
    /// </summary>
    public class DiskPartition : HardwareWmiClass
    {
        public DiskPartition()
        {
            Caption = "DiskPartition";
            WmiClass = "Win32_DiskPartition";
            // DiskIndex is the value used to find the parent drive, and Index carries the extra
            // "HardwareProperty_IndexPartition" string. GetDataItem rescales only Size; BlockSize,
            // NumberOfBlocks and StartingOffset are stored as read.
            WmiParameters = new Dictionary<string, HardwareWmiParameter>
                            {
                                { "BlockSize", new HardwareWmiParameter(ParameterType.WmiUInt64 , "BlockSize", true) },
                                { "Bootable", new HardwareWmiParameter(ParameterType.WmiBoolean , "Bootable", false) },
                                { "BootPartition", new HardwareWmiParameter(ParameterType.WmiBoolean , "BootPartition", false) },
                                { "Description", new HardwareWmiParameter(ParameterType.WmiString , "Description", false) },
                                { "DeviceID", new HardwareWmiParameter(ParameterType.WmiString , "DeviceID", false) },
                                { "DiskIndex", new HardwareWmiParameter(ParameterType.WmiUInt32 , "DiskIndex", true) },
                                { "Index", new HardwareWmiParameter(ParameterType.WmiUInt32 , "Index","HardwareProperty_IndexPartition", true) },
                                { "Name", new HardwareWmiParameter(ParameterType.WmiString , "Name", false) },
                                { "NumberOfBlocks", new HardwareWmiParameter(ParameterType.WmiUInt64 , "NumberOfBlocks", true) },
                                { "PrimaryPartition", new HardwareWmiParameter(ParameterType.WmiBoolean , "PrimaryPartition", false) },
                                { "Size", new HardwareWmiParameter(ParameterType.WmiUInt64 , "Size", true) },
                                { "StartingOffset", new HardwareWmiParameter(ParameterType.WmiUInt64 , "StartingOffset", false) },
                                { "Status", new HardwareWmiParameter(ParameterType.WmiString , "Status", false) },
                                { "StatusInfo", new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues , "StatusInfo", false) },
                                { "Type", new HardwareWmiParameter(ParameterType.WmiString , "Type", false) }
                            };
        }

        public override HardwareComputer GetDataItem()
        {
            // As in DiskDrive, Size is rescaled before GetSummary runs, so the summary and the
            // partition record both carry the GetSize result.
            WmiParameters["Size"].Value = GetSize(SizeEnum.GigaBytes, WmiParameters["Size"].Value);
            // Type number 8. Manufacturer is the empty string because no manufacturer property is
            // declared for partitions.
            DataItem = new HardwareComputer
            {
                HardwareTypeId = 8,
                HardwareType_Id = 8,
                Manufacturer = "",
                Name = WmiParameters["Name"].Value,
                Summary = GetSummary()
            };
            // FirstOrDefault returns the first registered drive whose Index equals this
            // partition's DiskIndex, or null when none matches; with duplicate indexes, only the
            // earliest entry is used. For example, a partition with DiskIndex 1 takes the first
            // drive that was registered with Index 1.
            var disk = HardwareScan.DiskDrives.FirstOrDefault(drive => drive.Index == WmiParameters["DiskIndex"].Value);
            var diskDrive = new Data.Model.DiskDrive();
            // No registered drive has this index, for example because partitions were processed
            // before drives. A placeholder drive is built instead: it keeps only the disk index,
            // sets Size to "0" and leaves every other field empty, so the partition still has a
            // parent.
            if (disk == null)
            {
                diskDrive = new Data.Model.DiskDrive
                {
                    Availability = "",
                    BytesPerSector = "",
                    Description = "",
                    DeviceID = "",
                    FirmwareRevision = "",
                    Index = WmiParameters["DiskIndex"].Value,
                    InterfaceType = "",
                    MediaLoaded = "",
                    MediaType = "",
                    Model = "",
                    Partitions = "",
                    SCSIBus = "",
                    SCSILogicalUnit = "",
                    SCSIPort = "",
                    SCSITargetId = "",
                    SectorsPerTrack = "",
                    SerialNumber = "",
                    Signature = "",
                    Size = "0",
                    Status = "",
                    StatusInfo = "",
                    TracksPerCylinder = "",
                    TotalHeads = "",
                    TotalSectors = "",
                    TotalTracks = "",
                    TotalCylinders = ""
                };
            }
            else
            {
                // Copies the registered drive field by field, so the partition is attached to a
                // fresh DiskDrive owned by this item and the entry in HardwareScan.DiskDrives gets
                // no partitions added. A disk with two partitions therefore yields two separate
                // drive copies, one under each partition item.
                diskDrive = new Data.Model.DiskDrive
                {
                    Availability = disk.Availability,
                    BytesPerSector = disk.BytesPerSector,
                    Description = disk.Description,
                    DeviceID = disk.DeviceID,
                    FirmwareRevision = disk.FirmwareRevision,
                    Index = disk.Index,
                    InterfaceType = disk.InterfaceType,
                    MediaLoaded = disk.MediaLoaded,
                    MediaType = disk.MediaType,
                    Model = disk.Model,
                    Partitions = disk.Partitions,
                    SCSIBus = disk.SCSIBus,
                    SCSILogicalUnit = disk.SCSILogicalUnit,
                    SCSIPort = disk.SCSIPort,
                    SCSITargetId = disk.SCSITargetId,
                    SectorsPerTrack = disk.SectorsPerTrack,
                    SerialNumber = disk.SerialNumber,
                    Signature = disk.Signature,
                    Size = disk.Size,
                    Status = disk.Status,
                    StatusInfo = disk.StatusInfo,
                    TracksPerCylinder = disk.TracksPerCylinder,
                    TotalHeads = disk.TotalHeads,
                    TotalSectors = disk.TotalSectors,
                    TotalTracks = disk.TotalTracks,
                    TotalCylinders = disk.TotalCylinders
                };
            }
            // The partition's own Index parameter is not copied; the link to its drive is
            // DiskIndex together with this nesting. BootPartition goes into the model's
            // BootPartion property as spelled there.
            diskDrive.DiskPartitions.Add(new Data.Model.DiskPartition
            {
                BlockSize = WmiParameters["BlockSize"].Value,
                Bootable = WmiParameters["Bootable"].Value,
                BootPartion = WmiParameters["BootPartition"].Value,
                Description = WmiParameters["Description"].Value,
                DeviceID = WmiParameters["DeviceID"].Value,
                DiskIndex = WmiParameters["DiskIndex"].Value,
                NumberOfBlocks = WmiParameters["NumberOfBlocks"].Value,
                PrimaryPartition = WmiParameters["PrimaryPartition"].Value,
                Size = WmiParameters["Size"].Value,
                StartingOffset = WmiParameters["StartingOffset"].Value,
                Status = WmiParameters["Status"].Value,
                StatusInfo = WmiParameters["StatusInfo"].Value,
                Type = WmiParameters["Type"].Value
            });
            // The returned item holds exactly one DiskDrive, which in turn holds exactly one
            // DiskPartition.
            DataItem.DiskDrives.Add(diskDrive);
            return DataItem;
        }
    }
}
