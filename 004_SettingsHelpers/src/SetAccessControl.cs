/*
 * Adds an allow rule giving the Authenticated Users group full control to one file or directory by
 * reading its access list, appending the rule and writing the list back. Both methods catch every
 * exception and return normally, so callers get no sign of success or failure.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Settings.Helpers
{

    //Provide functions to get/set access control 
    public class SetAccessControl : IDisposable
    {

        /// <summary>
        /// Set access control for the specified file to Authentication user Full Control
        /// </summary>
        /// <param name="fileName">file path</param>
        public void SetFileAccessControl(string fileName)
        {
            try
            {
                FileInfo fInfo = new FileInfo(fileName);
                // Reading the current list first means the new rule is added next to the existing
                // entries, not in place of them.
                FileSecurity fSecurity = fInfo.GetAccessControl();
                var authenticationSid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                fSecurity.AddAccessRule(new FileSystemAccessRule(authenticationSid, FileSystemRights.FullControl, AccessControlType.Allow));
                // Nothing changes on disk until this write, so a failure before or during it
                // leaves the permissions as they were.
                fInfo.SetAccessControl(fSecurity);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning("Could not set access control for file '{0}': {1}", fileName, ex);
            }
        }

        /// <summary>
        /// Sets access control for the specified directory to Authentication user Full Control
        /// </summary>
        /// <param name="directoryName">Directory path</param>
        public void SetDirectoryAccessControl(string directoryName)
        {
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(directoryName);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                var authenticationSid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                // With no inheritance flags, the rule covers the directory itself, not files or
                // subfolders inside it.
                dSecurity.AddAccessRule(new FileSystemAccessRule(authenticationSid, FileSystemRights.FullControl, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning("Could not set access control for directory '{0}': {1}", directoryName, ex);
            }
        }

        //Function to free resources
        public void Dispose()
        {
            // The class holds nothing to release, so this is all Dispose does.
            GC.SuppressFinalize((this));
        }
    }
}
