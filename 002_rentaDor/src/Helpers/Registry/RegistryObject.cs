/*
 * Reads the registry of this or another computer through WMI's StdRegProv, with the credentials
 * given and in the 64- or 32-bit view that RegistryConnection.Reg64 names when the object is
 * built. Caption holds the computer's name once connected and stays null when the connection
 * failed.
 */
using System;
using System.Collections;
using System.Management;

namespace rentaDor.Helpers.Registry
{
    /// <summary>
    /// The member's value is the numeric hive handle that Invoke casts to uint and passes to
    /// StdRegProv as hDefKey.
    /// </summary>
    public enum baseKey : uint
    {
        HKEY_LOCAL_MACHINE = 0x80000002
    }

    /// <summary>
    /// GetValue accepts a valueType but reads every value through GetStringValue.
    /// </summary>
    public enum valueType
    {
        STRING
    }

    public static class RegistryConnection
    {
        /// <summary>
        /// True to read the 64-bit view of the registry, false for the 32-bit one.
        /// </summary>
        public static bool Reg64;
    }

    public abstract class RegistryObject
    {
        private ManagementClass _provider;
        /// <summary>
        /// Read once when the object is built, so setting Reg64 later affects only objects built
        /// after it; the 64 or 32 goes into the context of each WMI call.
        /// </summary>
        private readonly int _architecture = RegistryConnection.Reg64 ? 64 : 32;

        public string Caption { get; private set; }

        /// <summary>
        /// Any exception while connecting is caught and leaves Caption null and the provider unset,
        /// so Caption is the only sign of the outcome.
        /// </summary>
        protected void Connect(string computerName, ConnectionOptions options)
        {
            try
            {
                // For computerName "PC1" the path is \\PC1\root\default, the namespace that holds
                // StdRegProv.
                var scope = new ManagementScope(@"\\" + computerName + @"\root\default", options);
                scope.Connect();
                _provider = new ManagementClass(scope, new ManagementPath("StdRegProv"), null);
                Caption = computerName;
            }
            catch (Exception)
            {
                Caption = null;
            }
        }

        public ArrayList EnumerateKeys(baseKey hive, string subKey)
        {
            // Both enumerations read the sNames array of the result and hand it to Names.
            return Names(Invoke("EnumKey", hive, subKey, null)["sNames"]);
        }

        public ArrayList EnumerateValues(baseKey hive, string subKey)
        {
            return Names(Invoke("EnumValues", hive, subKey, null)["sNames"]);
        }

        public string GetValue(baseKey hive, string subKey, string valueName, valueType type)
        {
            // Returns null when the result's sValue is not a string, such as when nothing was
            // read.
            return Invoke("GetStringValue", hive, subKey, valueName)["sValue"] as string;
        }

        private ManagementBaseObject Invoke(string method, baseKey hive, string subKey, string valueName)
        {
            var input = _provider.GetMethodParameters(method);
            input["hDefKey"] = (uint)hive;
            input["sSubKeyName"] = subKey;
            if (valueName != null)
                input["sValueName"] = valueName;
            // __ProviderArchitecture picks the 32- or 64-bit registry view, and
            // __RequiredArchitecture makes the provider keep to that view.
            var context = new ManagementNamedValueCollection
            {
                { "__ProviderArchitecture", _architecture },
                { "__RequiredArchitecture", true }
            };
            // TimeSpan.MaxValue sets no timeout, so a call to a computer that does not answer
            // keeps waiting.
            return _provider.InvokeMethod(method, input, new InvokeMethodOptions(context, TimeSpan.MaxValue));
        }

        private static ArrayList Names(object names)
        {
            // A result that is not a string array, null included, gives an empty list.
            return names is string[] list ? new ArrayList(list) : new ArrayList();
        }
    }

    public class RegistryLocal : RegistryObject
    {
        public RegistryLocal()
        {
            Connect(Environment.MachineName, new ConnectionOptions());
        }
    }

    public class RegistryRemote : RegistryObject
    {
        public RegistryRemote(string userName, string password, string domainName, string computerName)
        {
            // With domain "CORP" and user "admin" the user name is CORP\admin; an empty or null
            // domain leaves the user name alone.
            Connect(computerName, new ConnectionOptions
            {
                Username = string.IsNullOrEmpty(domainName) ? userName : domainName + @"\" + userName,
                Password = password,
                Impersonation = ImpersonationLevel.Impersonate,
                EnablePrivileges = true
            });
        }
    }
}
