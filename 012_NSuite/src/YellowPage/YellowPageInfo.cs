/*
 * Holds one yellow-page entry as plain data: a phone number, customer identity, region, detail and
 * address text, three integer fields, a deleted field and a last-contact timestamp. The string
 * properties never return null, because each getter returns string.Empty when its field is null or
 * empty, while each setter stores whatever it is given, null included. The int and DateTime
 * properties pass their fields through unchanged, with no range or order checks.
 */
using System;

namespace NSuite.YellowPage
{
    public class YellowPageInfo
    {
        private string _id = string.Empty;
        private string _tel = string.Empty;
        private string _cust_id = string.Empty;
        private string _cust_name = string.Empty;
        private string _cust_region = string.Empty;
        private string _cust_detail = string.Empty;
        private string _cust_addr = string.Empty;
        private int _version = 0;
        private int _syncStat = 0;
        /// <summary>
        /// With no initializer this stays default(DateTime), which is DateTime.MinValue, until
        /// LastContactTime is set, so readers cannot tell "never set" from an explicit MinValue.
        /// </summary>
        private DateTime _lastContactTime;
        private int _hasScan = 0;

        /// <summary>
        /// Starts at 0 like the other int fields; the IsDeleted setter accepts any int, so the
        /// field is not limited to 0 and 1.
        /// </summary>
        private int _isDeleted = 0;

        public string ID
        {
            get
            {
                // The null-or-empty check normalises output: after ID = null, reading ID yields ""
                // rather than null. The same pattern repeats in every string getter below.
                if (!string.IsNullOrEmpty(_id))
                    return (_id);

                return (string.Empty);
            }
            set
            {
                // Stored as given with no trimming or validation, so the field itself may hold
                // null even though the getter never returns it.
                _id = value;
            }
        }

        public string Tel
        {
            get
            {
                if (!string.IsNullOrEmpty(_tel))
                    return (_tel);

                return (string.Empty);
            }
            set
            {
                _tel = value;
            }
        }

        public string Cust_id
        {
            get
            {
                if (!string.IsNullOrEmpty(_cust_id))
                    return (_cust_id);

                return (string.Empty);
            }
            set
            {
                _cust_id = value;
            }
        }

        public string Cust_name
        {
            get
            {
                if (!string.IsNullOrEmpty(_cust_name))
                    return (_cust_name);

                return (string.Empty);
            }
            set
            {
                _cust_name = value;
            }
        }

        public string Cust_region
        {
            get
            {
                if (!string.IsNullOrEmpty(_cust_region))
                    return (_cust_region);

                return (string.Empty);
            }
            set
            {
                _cust_region = value;
            }
        }

        public string Cust_detail
        {
            get
            {
                if (!string.IsNullOrEmpty(_cust_detail))
                    return (_cust_detail);

                return (string.Empty);
            }
            set
            {
                _cust_detail = value;
            }
        }

        public string Cust_addr
        {
            get
            {
                if (!string.IsNullOrEmpty(_cust_addr))
                    return (_cust_addr);

                return (string.Empty);
            }
            set
            {
                _cust_addr = value;
            }
        }

        /// <summary>
        /// Plain storage starting at 0; nothing here increments or compares it.
        /// </summary>
        public int Version
        {
            get
            {
                return (_version);
            }
            set
            {
                _version = value;
            }
        }

        public int SyncStat
        {
            get
            {
                return (_syncStat);
            }
            set
            {
                _syncStat = value;
            }
        }

        public DateTime LastContactTime
        {
            get
            {
                return (_lastContactTime);
            }
            set
            {
                _lastContactTime = value;
            }
        }

        /// <summary>
        /// Kept as an int rather than a bool, so any value round-trips through the setter and
        /// getter unchanged.
        /// </summary>
        public int HasScan
        {
            get
            {
                return _hasScan;
            }
            set
            {
                _hasScan = value;
            }
        }

        public int IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                _isDeleted = value;
            }
        }
    }
}
