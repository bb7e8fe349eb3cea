/*
 * Declares HardwareInfo, a public class with no fields or methods.
 */
using System.Management;

namespace GetHardwareInfo
{
    public class HardwareInfo
    {


    }
}
