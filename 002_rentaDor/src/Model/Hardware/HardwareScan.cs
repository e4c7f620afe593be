/*
 * Reads WMI classes from the local computer or a remote one and turns each returned instance into
 * an inventory record. HardwareScan keeps one template object per hardware kind. For each template
 * it queries the template's WMI class, makes a fresh copy of the template for every returned
 * instance, and fills each declared parameter through GetQueryElement, which turns coded numbers
 * into their WMI text labels. It then calls GetDataItem to build a HardwareComputer. The
 * HardwareWmiClass subclasses only declare a WMI class name, the parameters to read and how those
 * land in data-model records, and GetSummary packs the flagged parameters into JSON. GetWmiInfo
 * and GetHardware return the same readings as plain name-to-value dictionaries.
 */
using rentaDor.Data.Model;
using rentaDor.Model.Hardware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace rentaDor.Model.Hardware
{
	/// <summary>
	/// Runs the scans. Every public method walks the template list built in the constructor, or
	/// takes one template, and opens its own WMI connection for each hardware kind.
	/// </summary>
	public class HardwareScan
	{
		/// <summary>
		/// Template instances whose WmiClass, Caption and WmiParameters drive the queries.
		/// GetAllHardware and GetHardware handle kinds in this list's order, and neither of them
		/// changes these templates.
		/// </summary>
		private List<IHardwareWmiClass> HardwareWmiList;
		/// <summary>
		/// Static, so one list is shared by all HardwareScan instances.
		/// </summary>
		public static List<rentaDor.Data.Model.DiskDrive> DiskDrives = new List<rentaDor.Data.Model.DiskDrive>();

		/// <summary>
		/// Fills the template list. GetAllHardware and GetHardware see only the kinds registered
		/// here.
		/// </summary>
		public HardwareScan()
		{
			this.HardwareWmiList = new List<IHardwareWmiClass>()
			{
				(IHardwareWmiClass) new BaseBoard(),
				(IHardwareWmiClass) new Bios(),
				(IHardwareWmiClass) new CacheMemory(),
				(IHardwareWmiClass) new CdRomDrive(),
				(IHardwareWmiClass) new ComputerSystemProduct(),
				(IHardwareWmiClass) new DesktopMonitor(),
				(IHardwareWmiClass) new DiskDrive(),
				(IHardwareWmiClass) new DiskPartition(),
				(IHardwareWmiClass) new IdeController(),
				(IHardwareWmiClass) new Keyboard(),
				(IHardwareWmiClass) new LogicalDisk(),
				(IHardwareWmiClass) new NetworkAdapter(),
				(IHardwareWmiClass) new ParallelPort(),
				(IHardwareWmiClass) new PhysicalMemory(),
				(IHardwareWmiClass) new PointingDevice(),
				(IHardwareWmiClass) new Printer(),
				(IHardwareWmiClass) new Processor(),
				(IHardwareWmiClass) new SerialPort(),
				(IHardwareWmiClass) new SoundDevice(),
				(IHardwareWmiClass) new SystemSlot(),
				(IHardwareWmiClass) new UsbController(),
				(IHardwareWmiClass) new UsbHub(),
				(IHardwareWmiClass) new VideoController()
			};
			// Replaces the shared static list. Every new scanner therefore starts it empty, and a
			// reference taken from an earlier scanner no longer points at the field.
			HardwareScan.DiskDrives = new List<rentaDor.Data.Model.DiskDrive>();
		}

		/// <summary>
		/// Reads one property of a WMI instance and returns it as display text. The type chooses
		/// plain text, formatted date, JSON array, or a label looked up in the class's
		/// Values/ValueMap qualifiers. It returns an empty string when the property is null or
		/// anything in the conversion throws, which includes a property name the object doesn't
		/// have, so callers never see an exception from here.
		/// </summary>
		public string GetQueryElement(ManagementObject q, string wmiclass, string parname, ParameterType type)
		{
			try
			{
				// A null property value skips every conversion and yields an empty string.
				if (q[parname] != null)
				{
					List<string> list1 = new List<string>();
					List<string> list2 = new List<string>();
					Dictionary<string, string> dictionary = new Dictionary<string, string>();
					// Built on every call, but it is read only by the qualifier-based cases. It
					// binds to the default namespace of the machine running the code, so the label
					// tables come from the local class definition even when the instance comes
					// from a remote computer.
					ManagementClass managementClass = new ManagementClass(wmiclass);
					string str = "";
					switch (type)
					{
						case ParameterType.WmiUInt8:
						case ParameterType.WmiUInt16:
						case ParameterType.WmiUInt32:
						case ParameterType.WmiUInt64:
						case ParameterType.WmiString:
						case ParameterType.WmiBoolean:
							// Numbers and booleans use the boxed value's own ToString, so a
							// boolean becomes "True" or "False".
							str = q[parname].ToString();
							break;

						// Converts the WMI datetime string into a DateTime and writes it as
						// day.month.year hours:minutes:seconds. A malformed string throws and ends
						// in the empty-string catch.
						case ParameterType.WmiDateTime:
							str = ManagementDateTimeConverter.ToDateTime(q[parname].ToString()).ToString("dd.MM.yyyy HH:mm:ss");
							break;

						// String arrays become a JSON array such as ["a","b"]. A value that isn't
						// a sequence of strings serializes as null.
						case ParameterType.WmiArrayString:
							str = JsonConvert.SerializeObject(q[parname] as IEnumerable<string>);
							break;

						// The property's number is an index into the Values qualifier list. With
						// Values {"A","B","C"}, a property value of 2 yields "C". A number outside
						// the list leaves the result empty.
						case ParameterType.WmiUInt16Values:
						case ParameterType.WmiUInt32Values:
							// Amended qualifiers must be requested so that the localizable Values
							// texts are present in the class metadata; without this the lookup
							// finds no labels.
							managementClass.Options.UseAmendedQualifiers = true;
							foreach (PropertyData property in managementClass.Properties)
							{
								if (property.Name.Equals(parname))
								{
									foreach (QualifierData qualifier in property.Qualifiers)
									{
										if (qualifier.Name.Equals("Values"))
										{
											// Position in the list becomes the key as text ("0",
											// "1", …), matching the ToString form of the property
											// value used for the lookup below.
											string[] value = (string[])qualifier.Value;
											int result = 0;
											foreach (string str2 in value)
											{
												dictionary.Add(result.ToString(), str2);
												++result;
											}
										}
										else if (qualifier.Name.Equals("BitValues"))
										{
											// BitValues are keyed by position in the same way, so
											// a property that has both qualifiers adds the same
											// keys twice.
											string[] bitValues = (string[])qualifier.Value;
											int result = 0;
											foreach (string index in bitValues)
											{
												dictionary.Add(result.ToString(), index);
												++result;
											}
										}
									}
								}
							}
							// The key is the value's decimal text, so 2 looks up "2".
							if (dictionary.ContainsKey(q[parname].ToString()))
							{
								str = dictionary[q[parname].ToString()];
								break;
							}
							break;

						// ValueMap lists the codes and Values lists the labels in the same order,
						// and the two are paired by position. With ValueMap {"1","2","3"} and
						// Values {"Other","Unknown"}, only 1→Other and 2→Unknown are added,
						// because pairing stops at the shorter list.
						// The properties declared as WmiArrayUInt16ValueMapAndValues (StatusInfo,
						// ProtocolSupported) hold one code in WMI and are read the same way.
						case ParameterType.WmiUInt16ValueMapAndValues:
						case ParameterType.WmiUInt32ValueMapAndValues:
						case ParameterType.WmiArrayUInt16ValueMapAndValues:
							managementClass.Options.UseAmendedQualifiers = true;
							foreach (PropertyData property in managementClass.Properties)
							{
								if (property.Name.Equals(parname))
								{
									foreach (QualifierData qualifier in property.Qualifiers)
									{
										if (qualifier.Name.Equals("ValueMap"))
										{
											foreach (string str2 in (string[])qualifier.Value)
												list1.Add(str2);
										}
										if (qualifier.Name.Equals("Values"))
										{
											foreach (string str2 in (string[])qualifier.Value)
												list2.Add(str2);
										}
									}
								}
							}
							// Without both qualifiers no table can be built, and the raw number
							// text is returned instead.
							if (list2.Count > 0 && list1.Count > 0)
							{
								// Both branches stop at the shorter of the two lists, so neither
								// list is indexed past its end.
								if (list1.Count > list2.Count)
								{
									for (int index = 0; index < list2.Count; ++index)
										dictionary.Add(list1[index], list2[index]);
								}
								else
								{
									for (int index = 0; index < list1.Count; ++index)
										dictionary.Add(list1[index], list2[index]);
								}
								// A code found in the table returns its label.
								if (dictionary.ContainsKey(q[parname].ToString()))
								{
									str = dictionary[q[parname].ToString()];
									break;
								}
								// A code missing from the map, for example a value of 5 when only
								// 1 and 2 were paired, falls back to the raw number text.
								str = q[parname].ToString();
								break;
							}
							str = q[parname].ToString();
							break;

						// Array of codes, each treated as an index into Values like the
						// single-value case, with the results joined into one JSON array.
						case ParameterType.WmiArrayUInt16Values:
							managementClass.Options.UseAmendedQualifiers = true;
							foreach (PropertyData property in managementClass.Properties)
							{
								if (property.Name.Equals(parname))
								{
									foreach (QualifierData qualifier in property.Qualifiers)
									{
										if (qualifier.Name.Equals("Values"))
										{
											string[] value = (string[])qualifier.Value;
											int result = 0;
											foreach (string str2 in value)
											{
												dictionary.Add(result.ToString(), str2);
												++result;
											}
										}
									}
								}
							}
							// With no Values qualifier found, the result stays empty and the array
							// itself is not read.
							if (dictionary.Count > 0)
							{
								// The property must be a ushort array; any other value makes the
								// loop throw, which the catch turns into an empty string.
								IEnumerable<ushort> source = q[parname] as IEnumerable<ushort>;
								List<string> stringList = new List<string>();
								// Codes without a label are dropped, so {0, 9} with three labels
								// gives a one-element array.
								foreach (ushort num in source)
								{
									if (dictionary.ContainsKey(num.ToString()))
										stringList.Add(dictionary[num.ToString()]);
								}
								// If no code had a label, the result is an empty string rather
								// than "[]".
								if (stringList.Count > 0)
								{
									str = JsonConvert.SerializeObject(stringList);
									break;
								}
								break;
							}
							break;
					}
					return str;
				}
				// The property exists but is null.
				return "";
			}
			catch (Exception ex)
			{
				// Every failure in the conversion collapses to an empty string, so callers can't
				// tell an error from a missing value.
				return "";
			}
		}

		/// <summary>
		/// Scans every registered hardware kind and returns one HardwareComputer per WMI instance
		/// found, grouped by kind in template-list order. The credentials are used only when
		/// thisLocalPc is false.
		/// </summary>
		public IEnumerable<HardwareComputer> GetAllHardware(
		  bool thisLocalPc,
		  string computerName,
		  string domainName,
		  string userName,
		  string password)
		{
			// Collects the filled per-instance copies, not the templates.
			List<IHardwareWmiClass> hardwareWmiClassList = new List<IHardwareWmiClass>();
			foreach (IHardwareWmiClass hardware in this.HardwareWmiList)
			{
				List<IHardwareWmiClass> hardwareListByType = this.GetHardwareListByType(thisLocalPc, computerName, domainName, userName, password, hardware);
				if (hardwareListByType.Count > 0)
					hardwareWmiClassList.AddRange(hardwareListByType);
			}
			// Lazy projection over a list that is already filled, so WMI is not queried again when
			// the result is enumerated. Each element is the DataItem that GetDataItem stored on
			// that copy.
			return hardwareWmiClassList.Select(hc => hc.DataItem);
		}

		/// <summary>
		/// Queries one hardware kind and returns a filled copy of the template for each instance
		/// WMI reports. A template without WmiParameters gives an empty list without any query.
		/// </summary>
		public List<IHardwareWmiClass> GetHardwareListByType(
		  bool thisLocalPc,
		  string computerName,
		  string domainName,
		  string userName,
		  string password,
		  IHardwareWmiClass hardware)
		{
			List<IHardwareWmiClass> hardwareWmiClassList = new List<IHardwareWmiClass>();
			
			// Only templates with a parameter table are queried.
			if (hardware.WmiParameters != null)
			{
				ConnectionOptions connectionOptions = new ConnectionOptions();
				ManagementScope managementScope = (ManagementScope)null;
				// A remote computer needs an explicit scope with credentials. The local computer
				// uses the searcher's default scope and the caller's own identity.
				if (!thisLocalPc)
				{
					connectionOptions.Impersonation = ImpersonationLevel.Impersonate;
					connectionOptions.Authentication = AuthenticationLevel.Default;
					connectionOptions.EnablePrivileges = true;
					connectionOptions.Username = domainName + "\\" + userName;
					connectionOptions.Password = password;
					// Remote connections always target the root\cimv2 namespace of the named
					// computer.
					managementScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2", connectionOptions);
					try
					{
						// A failed connect is swallowed, so the searcher below still runs against
						// this scope.
						managementScope.Connect();
					}
					catch (Exception ex)
					{
					}
				}
				// Selects all properties. GetQueryElement then picks the ones it needs by caption.
				ObjectQuery query = new ObjectQuery("SELECT * FROM " + hardware.WmiClass);
				ManagementObjectSearcher managementObjectSearcher = null;
				if (!thisLocalPc)
				{
					managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
				}
				else
				{
					managementObjectSearcher = new ManagementObjectSearcher(query);
				}
				// Get runs before the try block below, so an error it raises goes to the caller
				// instead of being swallowed.
				ManagementObjectCollection objectCollection = managementObjectSearcher.Get();
				try
				{
					if (objectCollection != null)
					{
						foreach (ManagementObject q in objectCollection)
						{
							// The concrete subclass of the template is needed to build a new
							// object of the same kind.
							Type type1 = hardware.GetType();
							// A fresh instance per WMI object gives each result its own parameter
							// dictionary; filling the template itself would let every instance
							// overwrite the previous one. The subclass needs a public
							// parameterless constructor for this.
							IHardwareWmiClass instance = (IHardwareWmiClass)Activator.CreateInstance(type1);
							// Each parameter's Caption is also the WMI property name, so the
							// caption must match the WMI schema exactly.
							foreach (KeyValuePair<string, HardwareWmiParameter> wmiParameter in instance.WmiParameters)
								wmiParameter.Value.Value = this.GetQueryElement(q, instance.WmiClass, wmiParameter.Value.Caption, wmiParameter.Value.Type);
							IHardwareWmiClass wmiClass = instance;
							// Builds and stores DataItem on the copy. It has to run after all
							// parameters are filled because it reads their Values.
							wmiClass.GetDataItem();
							hardwareWmiClassList.Add(wmiClass);
						}
					}
				}
				catch (Exception ex)
				{
				}
			}
			// If enumeration throws partway, the copies built before the failure are still
			// returned.
			return hardwareWmiClassList;
		}

		/// <summary>
		/// Same query as GetHardwareListByType, but for each instance it returns a dictionary from
		/// property caption to converted text, and it leaves the template's parameter objects
		/// untouched.
		/// </summary>
		public List<Dictionary<string, string>> GetWmiInfo(
		  bool thisLocalPc,
		  string computerName,
		  string domainName,
		  string userName,
		  string password,
		  IHardwareWmiClass hardware)
		{
			List<List<HardwareWmiParameter>> source = new List<List<HardwareWmiParameter>>();
			if (hardware.WmiParameters != null)
			{
				ConnectionOptions connectionOptions = new ConnectionOptions();
				ManagementScope managementScope = (ManagementScope)null;
				if (!thisLocalPc)
				{
					connectionOptions.Impersonation = ImpersonationLevel.Impersonate;
					connectionOptions.Authentication = AuthenticationLevel.Default;
					connectionOptions.EnablePrivileges = true;
					connectionOptions.Username = domainName + "\\" + userName;
					connectionOptions.Password = password;
					managementScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2", connectionOptions);
					try
					{
						managementScope.Connect();
					}
					catch (Exception ex)
					{
					}
				}
				ObjectQuery query = new ObjectQuery("SELECT * FROM " + hardware.WmiClass);
				ManagementObjectSearcher managementObjectSearcher = null;
				if (!thisLocalPc)
				{
					managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
				}
				else
				{
					managementObjectSearcher = new ManagementObjectSearcher(query);
				}
				ManagementObjectCollection objectCollection = managementObjectSearcher.Get();
				try
				{
					if (objectCollection != null)
					{
						foreach (ManagementObject q in objectCollection)
						{
							// New parameter objects per instance keep the template's Values
							// unchanged, so the same template can be read again.
							List<HardwareWmiParameter> hardwareWmiParameterList = new List<HardwareWmiParameter>();
							// Only Type and Caption are copied. The summary flag is set to false
							// because these objects are never summarized.
							foreach (KeyValuePair<string, HardwareWmiParameter> wmiParameter in hardware.WmiParameters)
								hardwareWmiParameterList.Add(new HardwareWmiParameter(wmiParameter.Value.Type, wmiParameter.Value.Caption, false));
							foreach (HardwareWmiParameter hardwareWmiParameter in hardwareWmiParameterList)
								hardwareWmiParameter.Value = this.GetQueryElement(q, hardware.WmiClass, hardwareWmiParameter.Caption, hardwareWmiParameter.Type);
							source.Add(hardwareWmiParameterList);
						}
					}
				}
				catch (Exception ex)
				{
				}
			}
			// One dictionary per WMI instance, keyed by caption. Two parameters with the same
			// caption would make ToDictionary throw.
			return source.Select(i => i.ToDictionary(j => j.Caption, j => j.Value)).ToList();
		}

		/// <summary>
		/// Returns every registered kind's readings keyed by its Caption. Kinds with no instances
		/// still appear, mapped to an empty list.
		/// </summary>
		public Dictionary<string, List<Dictionary<string, string>>> GetHardware(
		  bool thisLocalPc,
		  string computerName,
		  string domainName,
		  string userName,
		  string password)
		{
			Dictionary<string, List<Dictionary<string, string>>> dictionary = new Dictionary<string, List<Dictionary<string, string>>>();
			// Captions serve as dictionary keys, so two templates with the same Caption would make
			// Add throw.
			foreach (IHardwareWmiClass hardware in this.HardwareWmiList)
				dictionary.Add(hardware.Caption, this.GetWmiInfo(thisLocalPc, computerName, domainName, userName, password, hardware));
			return dictionary;
		}
	}

	/// <summary>
	/// One entry of the JSON summary: the resource name that labels a value, together with the
	/// value text.
	/// </summary>
	public class RecordForSummary
	{
		public string ResourceName;
		public string Value;

		public RecordForSummary()
		{
		}
	}

	/// <summary>
	/// Describes one WMI property to read: how to convert it, its WMI name, the label key used in
	/// summaries, whether it appears in the summary, and, after a scan, its converted text.
	/// </summary>
	public class HardwareWmiParameter
	{
		/// <summary>
		/// When true, GetSummary includes this parameter, but only if its value is not blank.
		/// </summary>
		public bool ShowInSummary;
		public ParameterType Type;
		public string Caption;
		/// <summary>
		/// Label key written into summaries in place of the raw caption.
		/// </summary>
		public string ResourceName;
		public string Value;

		/// <summary>
		/// Derives the label key from the caption, so "Manufacturer" becomes
		/// "HardwareProperty_Manufacturer". Value starts empty until a scan fills it.
		/// </summary>
		public HardwareWmiParameter(ParameterType type, string caption, bool showInSummary)
		{
			this.Type = type;
			this.Caption = caption;
			this.ResourceName = "HardwareProperty_" + caption;
			this.Value = "";
			this.ShowInSummary = showInSummary;
		}

		/// <summary>
		/// For captions that need a kind-specific label, such as CacheMemory's Level, which uses
		/// "HardwareProperty_LevelCacheMemory".
		/// </summary>
		public HardwareWmiParameter(
		  ParameterType type,
		  string caption,
		  string resourceName,
		  bool showInSummary)
		{
			this.Type = type;
			this.Caption = caption;
			this.ResourceName = resourceName;
			this.Value = "";
			this.ShowInSummary = showInSummary;
		}
	}

	/// <summary>
	/// Base for all hardware kinds. A subclass sets Caption, WmiClass and WmiParameters in its
	/// constructor and overrides GetDataItem to map the filled parameters into data-model records.
	/// </summary>
	public class HardwareWmiClass : IHardwareWmiClass
	{
		public string Caption { get; set; }

		public string WmiClass { get; set; }

		/// <summary>
		/// Set by a subclass's GetDataItem; read by GetAllHardware after the scan.
		/// </summary>
		public HardwareComputer DataItem { get; set; }

		public Dictionary<string, HardwareWmiParameter> WmiParameters { get; set; }

		/// <summary>
		/// The base version returns an empty record without assigning DataItem, so a subclass that
		/// doesn't override it leaves DataItem null on a freshly created copy.
		/// </summary>
		public virtual HardwareComputer GetDataItem()
		{
			return new HardwareComputer();
		}

		/// <summary>
		/// Builds a JSON array of {ResourceName, Value} for each parameter flagged for the summary
		/// that has a non-blank value, in the dictionary's enumeration order. For BaseBoard with
		/// only a manufacturer read, the result is one entry labelled
		/// HardwareProperty_Manufacturer. With nothing to show it returns "[]".
		/// </summary>
		public string GetSummary()
		{
			List<RecordForSummary> recordForSummaryList = new List<RecordForSummary>();
			foreach (KeyValuePair<string, HardwareWmiParameter> wmiParameter in this.WmiParameters)
			{
				// Whitespace-only values count as blank, but non-blank values are stored
				// untrimmed.
				if (wmiParameter.Value.ShowInSummary && !string.IsNullOrEmpty(wmiParameter.Value.Value.Trim()))
					recordForSummaryList.Add(new RecordForSummary()
					{
						ResourceName = wmiParameter.Value.ResourceName,
						Value = wmiParameter.Value.Value
					});
			}
			// Serializes with Newtonsoft's default settings, so the field names appear exactly as
			// in RecordForSummary.
			return JsonConvert.SerializeObject(recordForSummaryList);
		}

		/// <summary>
		/// Converts a byte count given as text into a larger binary unit with two decimals. For
		/// example "1610612736" with GigaBytes is divided by 1024 three times and gives "1.50 GB".
		/// Bytes and unknown units return the text unchanged.
		/// </summary>
		public string GetSize(SizeEnum sizeEnum, string size)
		{
			try
			{
				switch (sizeEnum)
				{
					case SizeEnum.Bytes:
						return size;
					case SizeEnum.KiloBytes:
						// Parsing and formatting both use the current culture, so the decimal
						// separator in input and output follows the machine's settings.
						return (Convert.ToDouble(size) / 1024.0).ToString("F2") + " KB";
					case SizeEnum.MegaBytes:
						return (Convert.ToDouble(size) / 1024.0 / 1024.0).ToString("F2") + " MB";
					case SizeEnum.GigaBytes:
						// Each larger unit adds one more division by 1024.
						return (Convert.ToDouble(size) / 1024.0 / 1024.0 / 1024.0).ToString("F2") + " GB";
					case SizeEnum.TeraBytes:
						return (Convert.ToDouble(size) / 1024.0 / 1024.0 / 1024.0 / 1024.0).ToString("F2") + " TB";
					default:
						return size;
				}
			}
			catch (Exception ex)
			{
				// Text that is not a number comes back unchanged, with no unit added.
				return size;
			}
		}
	}

	/// <summary>
	/// Motherboard record from Win32_BaseBoard.
	/// </summary>
	public class BaseBoard : HardwareWmiClass
	{
		public BaseBoard()
		{
			this.Caption = "BaseBoard";
			this.WmiClass = "Win32_BaseBoard";
			// Dictionary keys equal the captions, and GetDataItem indexes the table by these keys,
			// so renaming one requires changing both places.
			this.WmiParameters = new Dictionary<string, HardwareWmiParameter>()
			{
				{
				  "Manufacturer",
				  new HardwareWmiParameter(ParameterType.WmiString, "Manufacturer", true)
				},
				{
				  "HostingBoard",
				  new HardwareWmiParameter(ParameterType.WmiBoolean, "HostingBoard", false)
				},
				{
				  "HotSwappable",
				  new HardwareWmiParameter(ParameterType.WmiBoolean, "HotSwappable", false)
				},
				{
				  "Model",
				  new HardwareWmiParameter(ParameterType.WmiString, "Model", false)
				},
				{
				  "Name",
				  new HardwareWmiParameter(ParameterType.WmiString, "Name", false)
				},
				{
				  "PoweredOn",
				  new HardwareWmiParameter(ParameterType.WmiBoolean, "PoweredOn", false)
				},
				{
				  "Product",
				  new HardwareWmiParameter(ParameterType.WmiString, "Product", true)
				},
				{
				  "Removable",
				  new HardwareWmiParameter(ParameterType.WmiBoolean, "Removable", false)
				},
				{
				  "Replaceable",
				  new HardwareWmiParameter(ParameterType.WmiBoolean, "Replaceable", false)
				},
				{
				  "RequiresDaughterBoard",
				  new HardwareWmiParameter(ParameterType.WmiBoolean, "RequiresDaughterBoard", false)
				},
				{
				  "Status",
				  new HardwareWmiParameter(ParameterType.WmiString, "Status", true)
				},
				{
				  "Version",
				  new HardwareWmiParameter(ParameterType.WmiString, "Version", true)
				}
			};
		}

		/// <summary>
		/// Wraps the board in a HardwareComputer whose Manufacturer and Name come from the same
		/// reading, and adds exactly one MotherBoard detail carrying the remaining fields as
		/// converted text.
		/// </summary>
		public override HardwareComputer GetDataItem()
		{
			// Both id fields get the same value. GetSummary runs here, so it sees the values
			// filled during the scan.
			this.DataItem = new HardwareComputer()
			{
				HardwareTypeId = 0L,
				HardwareType_Id = 0L,
				Manufacturer = this.WmiParameters["Manufacturer"].Value,
				Name = this.WmiParameters["Name"].Value,
				Summary = this.GetSummary()
			};
		
				// Boolean fields arrive as the text "True" or "False", or as an empty string when
				// WMI returned null.
				this.DataItem.MotherBoards.Add(new MotherBoard()
				{
					HostingBoard = this.WmiParameters["HostingBoard"].Value,
					HotSwappable = this.WmiParameters["HotSwappable"].Value,
					Model = this.WmiParameters["Model"].Value,
					PoweredOn = this.WmiParameters["PoweredOn"].Value,
					Product = this.WmiParameters["Product"].Value,
					Removable = this.WmiParameters["Removable"].Value,
					Replaceable = this.WmiParameters["Replaceable"].Value,
					RequiresDaughterBoard = this.WmiParameters["RequiresDaughterBoard"].Value,
					Status = this.WmiParameters["Status"].Value,
					Version = this.WmiParameters["Version"].Value
				});
			
			return this.DataItem;
		}
	}

	/// <summary>
	/// BIOS record from Win32_BIOS. BiosCharacteristics becomes a JSON array of labels, and
	/// ReleaseDate becomes formatted date text.
	/// </summary>
	public class Bios : HardwareWmiClass
	{
		public Bios()
		{
			this.Caption = "Bios";
			this.WmiClass = "Win32_BIOS";
			this.WmiParameters = new Dictionary<string, HardwareWmiParameter>()
			{
				{
				  "Manufacturer",
				  new HardwareWmiParameter(ParameterType.WmiString, "Manufacturer", true)
				},
				{
				  "BiosCharacteristics",
				  new HardwareWmiParameter(ParameterType.WmiArrayUInt16Values, "BiosCharacteristics", false)
				},
				{
				  "InstallableLanguages",
				  new HardwareWmiParameter(ParameterType.WmiUInt16, "InstallableLanguages", false)
				},
				{
				  "Name",
				  new HardwareWmiParameter(ParameterType.WmiString, "Name", false)
				},
				{
				  "ReleaseDate",
				  new HardwareWmiParameter(ParameterType.WmiDateTime, "ReleaseDate", true)
				},
				{
				  "SerialNumber",
				  new HardwareWmiParameter(ParameterType.WmiString, "SerialNumber", true)
				},
				{
				  "SoftwareElementID",
				  new HardwareWmiParameter(ParameterType.WmiString, "SoftwareElementID", false)
				},
				{
				  "SoftwareElementState",
				  new HardwareWmiParameter(ParameterType.WmiUInt16Values, "SoftwareElementState", false)
				},
				{
				  "Status",
				  new HardwareWmiParameter(ParameterType.WmiString, "Status", true)
				},
				{
				  "Version",
				  new HardwareWmiParameter(ParameterType.WmiString, "Version", true)
				}
			};
		}

		/// <summary>
		/// Same pattern as BaseBoard: one HardwareComputer with a single BiosInfo detail.
		/// </summary>
		public override HardwareComputer GetDataItem()
		{
			this.DataItem = new HardwareComputer()
			{
				HardwareTypeId = 1L,
				HardwareType_Id = 1L,
				Manufacturer = this.WmiParameters["Manufacturer"].Value,
				Name = this.WmiParameters["Name"].Value,
				Summary = this.GetSummary()
			};
		
				this.DataItem.BiosInfoes.Add(new BiosInfo()
				{
					BiosCharacteristics = this.WmiParameters["BiosCharacteristics"].Value,
					InstallableLanguages = this.WmiParameters["InstallableLanguages"].Value,
					ReleaseData = this.WmiParameters["ReleaseDate"].Value,
					SerialNumber = this.WmiParameters["SerialNumber"].Value,
					SoftwareElementID = this.WmiParameters["SoftwareElementID"].Value,
					SoftwareElementState = this.WmiParameters["SoftwareElementState"].Value,
					Status = this.WmiParameters["Status"].Value,
					Version = this.WmiParameters["Version"].Value
				});
			
			return this.DataItem;
		}
	}

	/// <summary>
	/// System bus record from Win32_Bus. BusType is turned into its label through the
	/// ValueMap/Values tables.
	/// </summary>
	public class Bus : HardwareWmiClass
	{
		public Bus()
		{
			this.Caption = "Bus";
			this.WmiClass = "Win32_Bus";
			this.WmiParameters = new Dictionary<string, HardwareWmiParameter>()
			{
				{
				  "BusNum",
				  new HardwareWmiParameter(ParameterType.WmiString, "BusNum", true)
				},
				{
				  "BusType",
				  new HardwareWmiParameter(ParameterType.WmiUInt32ValueMapAndValues, "BusType", true)
				},
				{
				  "Description",
				  new HardwareWmiParameter(ParameterType.WmiString, "Description", false)
				},
				{
				  "DeviceID",
				  new HardwareWmiParameter(ParameterType.WmiString, "DeviceID", true)
				},
				{
				  "Name",
				  new HardwareWmiParameter(ParameterType.WmiString, "Name", false)
				}
			};
		}

		/// <summary>
		/// Win32_Bus supplies no manufacturer here, so Manufacturer is set to an empty string
		/// instead of being read.
		/// </summary>
		public override HardwareComputer GetDataItem()
		{
			this.DataItem = new HardwareComputer()
			{
				HardwareTypeId = 2L,
				HardwareType_Id = 2L,
				Manufacturer = "",
				Name = this.WmiParameters["Name"].Value,
				Summary = this.GetSummary()
			};
			
				this.DataItem.Buses.Add(new rentaDor.Data.Model.Bus()
				{
					BusNum = this.WmiParameters["BusNum"].Value,
					BusType = this.WmiParameters["BusType"].Value,
					Description = this.WmiParameters["Description"].Value,
					DeviceID = this.WmiParameters["DeviceID"].Value
				});
			
			return this.DataItem;
		}
	}

	/// <summary>
	/// Processor cache record from Win32_CacheMemory. Most coded fields are turned into labels
	/// through ValueMap/Values or Values.
	/// </summary>
	public class CacheMemory : HardwareWmiClass
	{
		public CacheMemory()
		{
			this.Caption = "CacheMemory";
			this.WmiClass = "Win32_CacheMemory";
			this.WmiParameters = new Dictionary<string, HardwareWmiParameter>()
			{
				{
				  "Associativity",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Associativity", false)
				},
				{
				  "Availability",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Availability", false)
				},
				{
				  "BlockSize",
				  new HardwareWmiParameter(ParameterType.WmiUInt64, "BlockSize", true)
				},
				{
				  "CacheType",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "CacheType", true)
				},
				{
				  "Description",
				  new HardwareWmiParameter(ParameterType.WmiString, "Description", false)
				},
				{
				  "DeviceID",
				  new HardwareWmiParameter(ParameterType.WmiString, "DeviceID", false)
				},
				{
				  "ErrorCorrectType",
				  new HardwareWmiParameter(ParameterType.WmiUInt16Values, "ErrorCorrectType", false)
				},
				{
				  "InstalledSize",
				  new HardwareWmiParameter(ParameterType.WmiUInt32, "InstalledSize", false)
				},
				{
				  "Level",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Level", "HardwareProperty_LevelCacheMemory", true)
				},
				{
				  "Location",
				  new HardwareWmiParameter(ParameterType.WmiUInt16Values, "Location", false)
				},
				{
				  "Name",
				  new HardwareWmiParameter(ParameterType.WmiString, "Name", false)
				},
				{
				  "NumberOfBlocks",
				  new HardwareWmiParameter(ParameterType.WmiUInt64, "NumberOfBlocks", true)
				},
				{
				  "Purpose",
				  new HardwareWmiParameter(ParameterType.WmiString, "Purpose", true)
				},
				{
				  "Status",
				  new HardwareWmiParameter(ParameterType.WmiString, "Status", true)
				},
				{
				  "StatusInfo",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false)
				},
				{
				  "WritePolicy",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "WritePolicy", false)
				}
			};
		}

		/// <summary>
		/// StatusInfo is read and can show in the summary, but only the listed fields are copied
		/// into the CacheMemory detail.
		/// </summary>
		public override HardwareComputer GetDataItem()
		{
			this.DataItem = new HardwareComputer()
			{
				HardwareTypeId = 3L,
				HardwareType_Id = 3L,
				Manufacturer = "",
				Name = this.WmiParameters["Name"].Value,
				Summary = this.GetSummary()
			};
			
				this.DataItem.CacheMemories.Add(new rentaDor.Data.Model.CacheMemory()
				{
					Associativity = this.WmiParameters["Associativity"].Value,
					Availability = this.WmiParameters["Availability"].Value,
					BlockSize = this.WmiParameters["BlockSize"].Value,
					Description = this.WmiParameters["Description"].Value,
					DeviceID = this.WmiParameters["DeviceID"].Value,
					ErrorCorrectType = this.WmiParameters["ErrorCorrectType"].Value,
					InstalledSize = this.WmiParameters["InstalledSize"].Value,
					Level = this.WmiParameters["Level"].Value,
					Location = this.WmiParameters["Location"].Value,
					NumberOfBlocks = this.WmiParameters["NumberOfBlocks"].Value,
					Purpose = this.WmiParameters["Purpose"].Value,
					Status = this.WmiParameters["Status"].Value,
					WritePolicy = this.WmiParameters["WritePolicy"].Value
				});
			
			return this.DataItem;
		}
	}

	/// <summary>
	/// Optical drive record from Win32_CDROMDrive. Its Caption is "CDROMDrive", which is the key
	/// GetHardware uses for this kind.
	/// </summary>
	public class CdRomDrive : HardwareWmiClass
	{
		public CdRomDrive()
		{
			this.Caption = "CDROMDrive";
			this.WmiClass = "Win32_CDROMDrive";
			// Keys must stay identical to the captions; the detail below reads "Id" and stores it
			// as DriveId.
			this.WmiParameters = new Dictionary<string, HardwareWmiParameter>()
			{
				{
				  "Manufacturer",
				  new HardwareWmiParameter(ParameterType.WmiString, "Manufacturer", true)
				},
				{
				  "Availability",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "Availability", false)
				},
				{
				  "CompressionMethod",
				  new HardwareWmiParameter(ParameterType.WmiString, "CompressionMethod", false)
				},
				{
				  "Description",
				  new HardwareWmiParameter(ParameterType.WmiString, "Description", false)
				},
				{
				  "DeviceID",
				  new HardwareWmiParameter(ParameterType.WmiString, "DeviceID", false)
				},
				{
				  "Drive",
				  new HardwareWmiParameter(ParameterType.WmiString, "Drive", false)
				},
				{
				  "Id",
				  new HardwareWmiParameter(ParameterType.WmiString, "Id", false)
				},
				{
				  "MediaLoaded",
				  new HardwareWmiParameter(ParameterType.WmiString, "MediaLoaded", true)
				},
				{
				  "MediaType",
				  new HardwareWmiParameter(ParameterType.WmiString, "MediaType", "HardwareProperty_MediaTypeOpticalDrive", true)
				},
				{
				  "MfrAssignedRevisionLevel",
				  new HardwareWmiParameter(ParameterType.WmiString, "MfrAssignedRevisionLevel", false)
				},
				{
				  "Name",
				  new HardwareWmiParameter(ParameterType.WmiString, "Name", false)
				},
				{
				  "SCSIBus",
				  new HardwareWmiParameter(ParameterType.WmiUInt32, "SCSIBus", true)
				},
				{
				  "SCSILogicalUnit",
				  new HardwareWmiParameter(ParameterType.WmiUInt16, "SCSILogicalUnit", false)
				},
				{
				  "SCSIPort",
				  new HardwareWmiParameter(ParameterType.WmiUInt16, "SCSIPort", true)
				},
				{
				  "SCSITargetId",
				  new HardwareWmiParameter(ParameterType.WmiUInt16, "SCSITargetId", false)
				},
				{
				  "SerialNumber",
				  new HardwareWmiParameter(ParameterType.WmiUInt16, "SerialNumber", true)
				},
				{
				  "Status",
				  new HardwareWmiParameter(ParameterType.WmiString, "Status", true)
				},
				{
				  "StatusInfo",
				  new HardwareWmiParameter(ParameterType.WmiUInt16ValueMapAndValues, "StatusInfo", false)
				}
			};
		}

		/// <summary>
		/// One HardwareComputer with a single OpticalDrive detail. All fields are text, including
		/// the numeric SCSI values and the status label.
		/// </summary>
		public override HardwareComputer GetDataItem()
		{
			this.DataItem = new HardwareComputer()
			{
				HardwareTypeId = 4L,
				HardwareType_Id = 4L,
				Manufacturer = this.WmiParameters["Manufacturer"].Value,
				Name = this.WmiParameters["Name"].Value,
				Summary = this.GetSummary()
			};
			
				this.DataItem.OpticalDrives.Add(new OpticalDrive()
				{
					Availability = this.WmiParameters["Availability"].Value,
					Description = this.WmiParameters["Description"].Value,
					DeviceID = this.WmiParameters["DeviceID"].Value,
					Drive = this.WmiParameters["Drive"].Value,
					DriveId = this.WmiParameters["Id"].Value,
					MediaLoaded = this.WmiParameters["MediaLoaded"].Value,
					MediaType = this.WmiParameters["MediaType"].Value,
					MfrAssignedRevisionLevel = this.WmiParameters["MfrAssignedRevisionLevel"].Value,
					SCSIBus = this.WmiParameters["SCSIBus"].Value,
					SCSILogicalUnit = this.WmiParameters["SCSILogicalUnit"].Value,
					SCSITargetId = this.WmiParameters["SCSITargetId"].Value,
					SCSIPort = this.WmiParameters["SCSIPort"].Value,
					SerialNumber = this.WmiParameters["SerialNumber"].Value,
					Status = this.WmiParameters["Status"].Value,
					StatusInfo = this.WmiParameters["StatusInfo"].Value
				});
			
			return this.DataItem;
		}
	}
}
