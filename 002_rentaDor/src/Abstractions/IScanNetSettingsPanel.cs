/*
 * A settings panel of the network scan: its name in the panel list and the actions that start and
 * stop a scan.
 */
using System;

namespace rentaDor.Abstractions
{
    public interface IScanNetSettingsPanel
    {
        string Name { get; set; }
        Action StartScanAction { get; set; }
        Action EndScanAction { get; set; }
    }
}
