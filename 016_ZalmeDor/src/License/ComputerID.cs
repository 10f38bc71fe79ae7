using System;

namespace ZalmeDor.License
{
    /// <summary>
    /// This class is for storing various hardware dependent applaications IDs to one structure
    /// Class for storing ID numbers of hardware components to one class
    /// </summary>
    [Serializable]
    public class ComputerID
    {
        /// <summary>
        /// Every field starts non-null, so ToString and serialization work before any property is
        /// set. BinaryFormatter only accepts types marked [Serializable], which is why the class
        /// carries that attribute.
        /// </summary>
        private string m_ProcessorID = "0000000000000000";
        private string m_MACAddress = "00:00:00:00:00:00";
        private string m_DiskSN = "00000000";
        private string m_OperatingSystemSN = "00000-000-0000000-00000";
        private string m_ComputerName = string.Empty;
        public ComputerID()
        {
        }

        /// <summary>
        /// Lists four IDs, one per line, each ending in "\n". ComputerName is not part of this
        /// text.
        /// </summary>
        public override string ToString()
        {
            string st = "ProcessorID: " + m_ProcessorID + "\n";
            st += "MACAddress: " + m_MACAddress + "\n";
            st += "DiskSN: " + m_DiskSN + "\n";
            st += "OperatingSystemSN: " + m_OperatingSystemSN + "\n";
            return st;
        }
        /// <summary>
        /// ProccessorID, shouldn't be more than 25 chars
        /// </summary>
        public string ProcessorID
        {
            get 
            {
                return m_ProcessorID;
            }
            set 
            {
                // The length limits in the property summaries are not checked; any string, null
                // included, is stored as given.
                m_ProcessorID = value;
            }
        }
        /// <summary>
        /// 00:00:00:00:00:00 format, shouldn't be more than 20 chars
        /// </summary>
        public string MACAddress
        {
            get 
            {
                return m_MACAddress;
            }
            set 
            {
                m_MACAddress = value;
            }
        }
        /// <summary>
        /// Signature of the first disk drive
        /// </summary>
        public string DiskSN
        {
            get 
            {
                return m_DiskSN;
            }
            set 
            {
                m_DiskSN = value;
            }
        }
        /// <summary>
        /// Operating System serial number
        /// </summary>
        public string OperatingSystemSN
        {
            get 
            {
                return m_OperatingSystemSN;
            }
            set 
            {
                m_OperatingSystemSN = value;
            }
        }
        public string ComputerName
        {
            get 
            {
                return m_ComputerName;
            }
            set 
            {
                m_ComputerName = value;
            }
        }
    }
}
