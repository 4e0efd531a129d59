/*
 * Reads physical disk details from WMI's Win32_DiskDrive class into HardDriveInfo objects, which
 * only hold model, media type, serial number and disk index. GetHddWay1 queries the class twice:
 * the first pass builds one record per drive from model and media type, and the second fills in
 * serial numbers and keeps records whose media type reads USB-STICK. GetHddWay2 builds each
 * complete record in a single pass. Neither method keeps state between calls.
 */
using System.Collections.Generic;
using System.Management;//this namespace is part of the .NET Framework, it requires a reference
using System;

namespace Commons
{
    public class HardDriveInfo
    {

        String ModelValue = null;
        String TypeValue = null;
        String SerialNoValue = null;
        /// <summary>
        /// Stays -1 for records built by GetHddWay1, which never sets the index; GetHddWay2
        /// overwrites it with the WMI Index.
        /// </summary>
        int DiskIndexValue = -1;
        public HardDriveInfo() { }

        public string Model { get => ModelValue; set => ModelValue = value; }
        public int DiskIndex { get => DiskIndexValue; set => DiskIndexValue = value; }
        public string Type { get => TypeValue; set => TypeValue = value; }
        public string SerialNo { get => SerialNoValue; set => SerialNoValue = value; }

        public static List<HardDriveInfo> GetHddWay1()
        {
            List<HardDriveInfo> rt = new List<HardDriveInfo>(); // the result
            List<HardDriveInfo> rows = new List<HardDriveInfo>(); //contains all hard disk records


            ManagementObjectSearcher searcher1 = new ManagementObjectSearcher("Select * from Win32_DiskDrive");

            foreach (ManagementObject drive in searcher1.Get())
            {
                HardDriveInfo info = new HardDriveInfo();

                // ToString is called on the values directly here, whereas GetHddWay2 goes through
                // Convert.ToString.
                info.Model = drive["Model"].ToString(); info.Type = drive["MediaType"].ToString();

                rows.Add(info);
            }

            ManagementObjectSearcher pnpDeviceIDAndDiskIndexSearcher = new ManagementObjectSearcher("Select * from Win32_DiskDrive");
            foreach (ManagementObject drive in pnpDeviceIDAndDiskIndexSearcher.Get())
            {

                // Only drives reporting a serial number take part; each such drive writes its
                // serial into every collected row, so a row ends with the serial of the last such
                // drive.
                if (drive["serialNumber"] != null)
                {
                    foreach (HardDriveInfo row in rows)
                    {

                        row.SerialNo = drive["serialNumber"].ToString();


                        // The comparison ignores case, so usb-stick or Usb-Stick qualify as well.
                        if (row.Type.ToUpper().Equals("USB-STICK"))
                        {
                            rt.Add(row);
                        }

                    }
                }
            }

            return rt;

        }

        /// <summary>
        /// Every drive of Win32_DiskDrive, each with its own model, media type, serial number and
        /// index, in the order WMI lists them.
        /// </summary>
        public static List<HardDriveInfo> GetHddWay2()
        {
            List<HardDriveInfo> rt = new List<HardDriveInfo>();

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_DiskDrive");
            foreach (ManagementObject drive in searcher.Get())
            {
                HardDriveInfo info = new HardDriveInfo();
                // Convert.ToString turns a null property into an empty string and Convert.ToInt32
                // turns it into 0, so a drive with absent values is still listed.
                info.Model = Convert.ToString(drive["Model"]);
                info.Type = Convert.ToString(drive["MediaType"]);
                info.SerialNo = Convert.ToString(drive["SerialNumber"]);
                info.DiskIndex = Convert.ToInt32(drive["Index"]);
                rt.Add(info);
            }

            return rt;
        }

    }



}
