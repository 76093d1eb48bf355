using System;
using System.Collections.Generic;
using System.Management;
namespace checkdfu
{
    class Program
    {
        public static string info;
        private static void Main(string[] args)
        {
            // Every Plug and Play entity's description is appended to one string with no
            // separator, so the check below is a plain substring search over all of them.
            List<USBDeviceInfo> list = GetUSBDevices();
            foreach (USBDeviceInfo device in list)
            {
                info += string.Format("Description: {0}", device.Description);
            }
            // The match is ordinal and case-sensitive, so the description must appear exactly as
            // written.
            if (info.Contains("Apple Recovery (DFU) USB Device"))
            {
                Console.WriteLine("dfu detected");
            }
            else
            {
                Console.WriteLine("no dfu");
            }
        }
        /// <summary>
        /// Queries WMI for every Win32_PnPEntity, not only USB devices, and keeps just each
        /// entity's Description, which may be null.
        /// </summary>
        private static List<USBDeviceInfo> GetUSBDevices()
        {
            List<USBDeviceInfo> usbDevices = new List<USBDeviceInfo>();
            ManagementObjectCollection collection;
            // Only the searcher is disposed here; the collection is enumerated after that and
            // disposed explicitly below.
            using (var searcher = new ManagementObjectSearcher(@"Select * From Win32_PnPEntity"))
                collection = searcher.Get();
            foreach (var mo in collection)
            {
                usbDevices.Add(new USBDeviceInfo((string)mo.GetPropertyValue("Description")));
            }
            collection.Dispose();
            return usbDevices;
        }
    }
    /// <summary>
    /// Holds one description, read-only after construction.
    /// </summary>
    class USBDeviceInfo
    {
        public USBDeviceInfo(string description)
        {
            this.Description = description;
        }
        public string Description { get; private set; }
    }
}
