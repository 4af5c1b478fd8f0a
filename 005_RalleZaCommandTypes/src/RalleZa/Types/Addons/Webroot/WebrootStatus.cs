using System;

namespace RalleZa.Types.Addons.Webroot
{
    [Flags]
    public enum WebrootStatus
    {
        CLEANING = 1,
        INFECTED = 2,
        INST_FILES_INCOMPLETE = 4,
        INST_NOTPRESENT = 8,
        INST_READY = 16,
        LICENSE_EXPIRED = 32,
        MANAGED = 64,
        SCANNING = 128,
        WARN = 256,
    }
}
