/*
 * Returns the serial number of the first drive that HardDriveInfo reports. GetHddWay2 is tried
 * first, and GetHddWay1 runs only if that call or DriveInfo.GetDrives throws. If both fail or
 * report no drives, the result is an empty string.
 */
using System.Collections.Generic;

namespace Commons
{
    public class HardDiskInfo
    {
        public static string GetDiskSerialNo()
        {
            var driveList = new List<HardDriveInfo>();
            try
            {
                var drives = System.IO.DriveInfo.GetDrives();
                driveList = HardDriveInfo.GetHddWay2();
            }
            catch
            {
                try
                {
                    driveList = HardDriveInfo.GetHddWay1();
                }
                catch
                {

                }
            }
            if (driveList.Count > 0)
                return driveList[0].SerialNo;
            return "";
        }
    }
}
