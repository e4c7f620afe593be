/*
 * Carries only a display name and the two scan callbacks the parent settings model assigns; it
 * holds no scan settings of its own.
 */
using System;
using rentaDor.Abstractions;


namespace rentaDor.ViewModel.ScanNetSettingsPanel
{
    public class NetBiosSettingsViewModel : IScanNetSettingsPanel
    {
        
        public string Name
        {
            get { return _name;}
            set { _name = value; } 
        }

        public Action StartScanAction { get; set; }
        public Action EndScanAction { get; set; }

        private string _name;
    }
}
