/*
 * Lists the partitions of one disk by querying WMI and keeping the objects whose DiskIndex equals
 * the requested index. Each returned PartitionInfo holds the Name, Index, DiskIndex and
 * PrimaryPartition values copied out of the WMI object's property collection. GetPartitions reads
 * Win32_DiskPartition in the default namespace. GetPartitions2 reads Win32_EncryptableVolume in
 * the BitLocker volume encryption namespace, walking the results and properties with explicit
 * enumerators but applying the same extraction and filter. Each call runs a fresh query and
 * returns a new list, empty when nothing matches.
 */
using System.Collections.Generic;
using System.Management;//this namespace is part of the .NET Framework, it requires a reference

namespace Commons
{
    public class PartitionInfo
    {
        public string Name;
        public int Index;
        /// <summary>
        /// Filled from the WMI DiskIndex property and compared against the argument of
        /// GetPartitions and GetPartitions2.
        /// </summary>
        public int DiskIndex;
        public bool IsPrimaryPartition;


        public PartitionInfo() { }

        public static List<PartitionInfo> GetPartitions(int DiskIndex)
        {
            List<PartitionInfo> rt = new List<PartitionInfo>();

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_DiskPartition");
            foreach (ManagementObject partition in searcher.Get())
            {

                // Objects without properties are skipped before a record is created, so they never
                // reach the disk filter.
                if (partition.Properties.Count == 0)
                {

                    continue;


                }
                PartitionInfo info = new PartitionInfo();
                // Properties are matched by exact, case-sensitive name; a property that is not
                // found leaves its field at the default, 0 for the indexes and false for the
                // primary flag.
                foreach (PropertyData prop in partition.Properties)
                {
                    if (prop.Name.Equals("Name"))
                    {
                        info.Name = prop.Value.ToString();
                    }
                    if (prop.Name.Equals("Index"))
                    {
                        info.Index = System.Convert.ToInt32(prop.Value.ToString());
                    }
                    if (prop.Name.Equals("DiskIndex"))
                    {
                        info.DiskIndex = System.Convert.ToInt32(prop.Value.ToString());
                    }


                    if (prop.Name.Equals("PrimaryPartition"))
                    {
                        // The text is lowercased before comparing, so a boolean that prints as
                        // True sets the flag; any other text leaves it false.
                        info.IsPrimaryPartition = prop.Value.ToString().ToLower().Equals("true");
                    }




                }
                // Because an absent DiskIndex stays 0, an object lacking that property is kept
                // when disk 0 is requested.
                if (info.DiskIndex == DiskIndex)// it is a partition of the disk that I work with
                    rt.Add(info);

            }
            return rt;
        }


        public static List<PartitionInfo> GetPartitions2(int DiskIndex)
        {
            List<PartitionInfo> rt = new List<PartitionInfo>();

            // The two-argument constructor makes the query run in the BitLocker encryption
            // namespace instead of the default one.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\CIMV2\Security\MicrosoftVolumeEncryption", "select * from win32_encryptablevolume");

            // The using block disposes the result enumerator when iteration ends or an exception
            // leaves the loop.
            using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ManagementObject partition = (ManagementObject)enumerator.Current;

                    if (partition.Properties.Count == 0)
                    {

                        continue;


                    }
                    PartitionInfo info = new PartitionInfo();
                    PropertyDataCollection.PropertyDataEnumerator Iterator2 = partition.Properties.GetEnumerator();
                    {


                        while (Iterator2.MoveNext())
                        {

                            PropertyData prop = Iterator2.Current;
                            if (prop.Name.Equals("Name"))
                            {
                                info.Name = prop.Value.ToString();
                            }
                            if (prop.Name.Equals("Index"))
                            {
                                info.Index = System.Convert.ToInt32(prop.Value.ToString());
                            }
                            if (prop.Name.Equals("DiskIndex"))
                            {
                                info.DiskIndex = System.Convert.ToInt32(prop.Value.ToString());
                            }


                            if (prop.Name.Equals("PrimaryPartition"))
                            {
                                info.IsPrimaryPartition = prop.Value.ToString().ToLower().Equals("true");
                            }



                        }
                    }
                    if (info.DiskIndex == DiskIndex)// it is a partition of the disk that I work with
                        rt.Add(info);

                }
            }
            return rt;
        }
    }


}
