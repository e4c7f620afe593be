/*
 * Stores and reads the hardware items recorded against computers, through one Entity Framework
 * context. CreateUpdateComputerHardware replaces a computer's hardware wholesale. It first removes
 * every existing row for that computer through DeleteHardwareByComputer, then inserts the new
 * items one at a time, so a bad item is logged and skipped instead of stopping the batch. The
 * other methods delete single rows or query the stored items by computer id or computer name.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Helpers;
using rentaDor.Data.Model;
using rentaDor.Extensions;
using System.Collections.Concurrent;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class HardwareOperations : IHardwareOperations
    {
        /// <summary>
        /// Context passed in by the owner; every SaveChanges here also commits whatever else is
        /// pending on it.
        /// </summary>
        InventDataEntities context;
        public HardwareOperations(InventDataEntities Context)
        {
            context = Context;
        }

        [Obsolete]
        public void CreateUpdateHardware(long computerId, string manufacturer, string name, long hardwareTypeId,
            string summary, object hardwareInfo)
        {
        }

        public void CreateUpdateComputerHardware(IEnumerable<HardwareComputer> computerHardware)
        {
            if (computerHardware.Any())
            {
                try
                {
                    // The computer id comes from the first item only, so the whole batch is
                    // treated as one computer's hardware, and rows of any other computer in the
                    // list are not cleared.
                    var firstItem = computerHardware.FirstOrDefault();
                    if (firstItem != null) DeleteHardwareByComputer(firstItem.ComputerId);
                }
                catch (Exception e)
                {
                    Logging.WriteLog(LogTypeEnum.LogEvents, "DeleteHardwareByComputerError: " + e.StackTrace);
                }
                // Each item is saved on its own, so a failure affects only that item; it is logged
                // with its Id and type id, then serialized to XML in a second log entry.
                foreach (var item in computerHardware)
                {
                    try
                    {
                        context.HardwareComputers.AddObject(item);
                        context.SaveChanges();
                    }
                    catch (Exception e)
                    {
                        // The failed item and its details leave the context, so that the next
                        // save does not try them again.
                        foreach (var entry in context.ObjectStateManager.GetObjectStateEntries(System.Data.Entity.EntityState.Added))
                            entry.ChangeState(System.Data.Entity.EntityState.Detached);
                        Logging.WriteLog(LogTypeEnum.LogEvents,
                            "AddHardwareItemError: " + item.Id + "  " + item.HardwareType_Id + "  " + e.StackTrace);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(HardwareComputer));
                        TextWriter textWriter = new StringWriter();
                        xmlSerializer.Serialize(textWriter, item);
                        Logging.WriteLog(LogTypeEnum.LogData, "AddHardwareItemErrorItem: " + Environment.NewLine + textWriter.ToString());
                    }
                }
                try
                {
                    context.SaveChanges(SaveOptions.AcceptAllChangesAfterSave);
                }
                catch (Exception e)
                {
                    Logging.WriteLog(LogTypeEnum.LogEvents, "HardwareSaveError: " + e.StackTrace);
                }
            }
        }

        void DeleteHardwareComputerByType(long computerId, long hardwareTypeId)
        {
            context.HardwareComputers.Where(hc => hc.ComputerId == computerId && hc.HardwareType_Id == hardwareTypeId).ToList().ForEach(action => context.HardwareComputers.DeleteObject(action));
            context.SaveChanges(SaveOptions.AcceptAllChangesAfterSave);
        }


        public void DeleteHardware(long hardwarecomputerId)
        {
            // A stub holding only the key is attached and marked deleted, so the row is removed
            // without being loaded first.
            var item = new HardwareComputer {Id = hardwarecomputerId};
            context.HardwareComputers.Attach(item);
            context.DeleteObject(item);
            context.SaveChanges(SaveOptions.AcceptAllChangesAfterSave);
        }

        public void DeleteHardwareByComputer(long computerId)
        {
            if (context.HardwareComputers.Any(hc => hc.ComputerId == computerId))
            {
                context.HardwareComputers.Where(hc => hc.ComputerId == computerId).ToList()
                    .ForEach(action => context.HardwareComputers.DeleteObject(action));
                context.SaveChanges();
            }
        }

        public IEnumerable<HardwareComputer> HardwareComputers
        {
            get
            {
                return context.HardwareComputers;
            }
        }

        public IEnumerable<HardwareComputer> HardwareByComputer(long computerId)
        {
            // HardwareComputers is typed as IEnumerable, so this Where runs in memory over every
            // row read, unlike HardwareByComputerName, which filters inside the database query.
            return HardwareComputers.Where(hc => hc.ComputerId == computerId);
        }

        public IEnumerable<HardwareComputer> HardwareByComputerName(string computerName)
        {
            return context.HardwareComputers.Where(hc => hc.Computer.Name == computerName);
        }
    }
}
