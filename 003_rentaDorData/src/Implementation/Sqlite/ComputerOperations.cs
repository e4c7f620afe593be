/*
 * Keeps Computer records in the shared InventDataEntities context and reads and writes them,
 * committing each write at once with SaveChanges. The by-name methods match on Name, while
 * UpdateComputer and RemoveComputer attach stub entities by Id without reading the row first.
 * Removing a list of names also deletes the SoftwareInstallationArchives rows for the removed ids,
 * in a second save. Each write stamps LastupdateAt, so the newest Computer stamp is reported as
 * the last network scan time and the newest SoftwareInstallation stamp as the last inventory time.
 */
namespace rentaDor.Data.Implementation.Sqlite {
    using rentaDor.Data.Abstractions;
    using rentaDor.Data.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using rentaDor.Data.Helpers;

    public class ComputerOperations : IComputerOperations {
        private InventDataEntities context;
        private IEnumerable<string> _domains;
        public ComputerOperations(InventDataEntities Context) {
            context = Context;
        }
        public IEnumerable<Computer> Computers {
            get {
                return context.Computers;

            }
        }
        /// <summary>
        /// Each read of this property runs a new count query against the store.
        /// </summary>
        public int ComputerCount { get { return context.Computers.Count(); } }


        public long CreateComputer(Computer item) {
            // Only an item with Id 0 is inserted. Any other Id is returned without touching the
            // database.
            if (item.Id == 0) {
                item.LastupdateAt = DateTime.Now;
                context.Computers.AddObject(item);

                context.SaveChanges();
            }
            return item.Id;
        }


        public long CreateOrUpdateComputerByName(Computer item, bool rewritefield) {

            try {


                // Name is the match key. The first computer with that name is updated, and if none
                // exists the item is inserted.
                var computer = context.Computers.FirstOrDefault(r => r.Name == item.Name);
                if (computer != null) {
                    computer.LastupdateAt = DateTime.Now;

                    // Without rewritefield, only LastupdateAt changes. With it, a null or empty
                    // incoming value stores "" instead of keeping the old one, so an item with a
                    // null MACAdress clears the stored address.
                    if (rewritefield) {
                        computer.MACAdress = !String.IsNullOrEmpty(item.MACAdress) ? item.MACAdress : "";
                        computer.ProcessorType = !String.IsNullOrEmpty(item.ProcessorType)
                            ? item.ProcessorType
                            : "";
                        computer.CountryCode = !String.IsNullOrEmpty(item.CountryCode) ? item.CountryCode : "";
                        computer.OsInfo = !String.IsNullOrEmpty(item.OsInfo) ? item.OsInfo : "";
                        computer.AgentStatusId = 1;
                        computer.ComputerStatus = item.ComputerStatus;
                    }

                    context.SaveChanges();

                    return computer.Id;
                }

                // A new computer gets AgentStatusId 1, the same value the rewrite branch sets.
                item.AgentStatusId = 1;
                item.LastupdateAt = DateTime.Now;
                context.Computers.AddObject(item);
                context.SaveChanges();
                return item.Id;
            }
            catch (Exception e) {
                // The stack trace is logged, then the item is serialized to XML and logged as
                // well. The exception is swallowed, and the caller gets item.Id as it stands.
                rentaDor.Data.Helpers.Logging.WriteLog(LogTypeEnum.LogEvents,
                                                             "CreateOrUpdateComputerByNameInnerError: " +
                                                             e.StackTrace);

                var ser = new XmlSerializer(typeof(Computer));
                var strEx = new StringWriter();
                ser.Serialize(strEx, item);
                rentaDor.Data.Helpers.Logging.WriteLog(LogTypeEnum.LogData,
                                                             "CreateOrUpdateComputerByNameInnerErrorItem: " +
                                                             Environment.NewLine + strEx);

                return item.Id;
            }
        }
        public void RemoveComputersListByName(List<string> items) {
			// The ids are collected before the deletes so that archive rows can still be matched
			// after the computers are gone. Names that are not found are skipped.
			var removeComputerIdList = new List<long>();

			foreach (var item in items) {
				var computer = context.Computers.FirstOrDefault(s => s.Name == item);
				if (computer != null) {
					removeComputerIdList.Add(computer.Id);
					context.DeleteObject(computer);

				}
			}
			context.SaveChanges();

			// For removed ids {3, 7}, with archive rows only for 7, the intersection yields {7},
			// so only the rows for 7 are loaded and deleted.
			var IdsInter = context.SoftwareInstallationArchives.Select(sia => sia.ComputerId).Intersect(removeComputerIdList);

			foreach (var l in IdsInter) {
				var installations = context.SoftwareInstallationArchives.Where(s => s.ComputerId == l).ToList();
				installations.ForEach(action => context.SoftwareInstallationArchives.DeleteObject(action));
			}
			context.SaveChanges();
			SoftwareInstallationOperations.CountInstallations(context);
		}

		public long GetComputerIdByName(string name) {
			var computer = context.Computers.FirstOrDefault(c => c.Name == name);
			if (computer != null) {
				return computer.Id;
			}
			// -1 means that no computer has the given name.
			return -1;
		}

		public Computer GetComputerByName(string name) {
			var computer = context.Computers.FirstOrDefault(c => c.Name == name);
			if (computer != null) {
				return computer;
			}
			return null;
		}

		public string GetLastInventoryTime() {
			// An empty table returns "-", because Max over no rows would throw. Otherwise the time
			// is formatted as day.month.year with a 24-hour clock.
			if (!context.SoftwareInstallations.Any())
				return "-";
			return context.SoftwareInstallations.Max(si => si.LastupdateAt).ToString("dd.MM.yyyy HH:mm:ss");
		}
		public string GetLastScanNetTime() {
			if (!context.Computers.Any())
				return "-";
			return context.Computers.Max(si => si.LastupdateAt).ToString("dd.MM.yyyy HH:mm:ss");
		}
		public IEnumerable<string> Domains {
			get {
				var l = new List<string>();
				return l;
			}
		}

		public long UpdateComputer(Computer item) {
			// The stub is attached with only its Id. The properties set afterwards are tracked as
			// modified, so only these three columns are written. No read is done first, so a
			// missing Id surfaces as an exception from SaveChanges.
			var toUpdate = new Computer { Id = item.Id };
			context.Computers.Attach(toUpdate);
			toUpdate.LastupdateAt = DateTime.Now;
			toUpdate.AgentStatusId = item.AgentStatusId;
			toUpdate.ComputerStatus = item.ComputerStatus;
			context.SaveChanges();
			return item.Id;
		}

		public bool RemoveComputer(long idComputer) {
			// The row is deleted by key without being loaded. The method returns true, and
			// failures come out as exceptions from SaveChanges.
			var toRemove = new Computer { Id = idComputer };
			context.Computers.Attach(toRemove);
			context.DeleteObject(toRemove);
			context.SaveChanges();
			return true;
		}

		public bool RemoveComputerByName(string name) {
			var toRemove = context.Computers.FirstOrDefault(r => r.Name == name);
			if (toRemove == null)
				return false;
			context.DeleteObject(toRemove);
			context.SaveChanges();
			return true;

		}

		public int CountComputerWithFilterSearch(string searchString, int filterValue) {
			// A filterValue of 0 turns off the status filter. The status filter runs in the
			// database, and the text search runs in memory after ToList.
			var q = context.Computers.Where(r => r.ComputerStatus == filterValue || filterValue == 0)
				.Select(s => s).ToList();

			// The search is a case-insensitive substring match on Name, MACAdress or OsInfo, for
			// example "win" matches an OsInfo of "Windows 7". OsInfo is checked for null or empty
			// before use.
			return !String.IsNullOrEmpty(searchString)
				? q.Count(r => r.Name.ToLower().Contains(searchString.ToLower()) ||
							   (r.MACAdress ?? "").ToLower().Contains(searchString.ToLower()) ||
							   (!String.IsNullOrEmpty(r.OsInfo) &&
								r.OsInfo.ToLower().Contains(searchString.ToLower())))
				: q.Count();

		}

		public IEnumerable<Computer> SelectComputerWithFilterSearch(string searchString, int filterValue) {
			searchString = searchString?.ToLowerInvariant();
			var q = context.Computers.Where(r => r.ComputerStatus == filterValue || filterValue == 0)
				.Select(s => s).ToList();
			// This uses the same predicate as CountComputerWithFilterSearch, so the count and the
			// list agree.
			return !String.IsNullOrEmpty(searchString)
				? q.Where(r => r.Name.ToLower().Contains(searchString.ToLower()) ||
							   (r.MACAdress ?? "").ToLower().Contains(searchString.ToLower()) ||
							   (!String.IsNullOrEmpty(r.OsInfo) &&
								r.OsInfo.ToLower().Contains(searchString.ToLower())))
				: q;
		}
	}
}
