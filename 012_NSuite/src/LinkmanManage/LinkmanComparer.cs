/*
 * Orders Linkman objects for a sortable list: the caller supplies a property position and a sort
 * direction. Compare maps that position to a Linkman property name through reflection and compares
 * that property, and the helpers flip the sign for descending order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

namespace NSuite.LinkmanManage
{
    public class LinkmanComparer:IComparer
    {
        /// <summary>
        /// Index into the array returned by Linkman's GetProperties, so it must follow that array's
        /// order.
        /// </summary>
        private int propertyIndex;
        private ListSortDirection direction;

        public LinkmanComparer(int propertyIndex, ListSortDirection direction)
        {
            this.propertyIndex = propertyIndex;
            this.direction = direction;
        }

        public int Compare(object x, object y)
        {
            // Arguments that are not Linkman objects make these casts throw InvalidCastException.
            Linkman linkmanInfo1 = (Linkman)x;
            Linkman linkmanInfo2 = (Linkman)y;
            // An index outside the property array throws IndexOutOfRangeException.
            string propertyName = linkmanInfo1.GetType().GetProperties()[this.propertyIndex].Name;

            if (propertyName.Equals("Name"))
            {
                return CompareStrings(linkmanInfo1.Name, linkmanInfo2.Name);
            }
            else if (propertyName.Equals("Gender"))
            {
                // Gender is compared by its text form, so the order follows that text and not any
                // numeric value.
                return CompareStrings(linkmanInfo1.Gender.ToString(), linkmanInfo2.Gender.ToString());
            }
            else if (propertyName.Equals("MobilePhone"))
            {
                return CompareStrings(linkmanInfo1.MobilePhone, linkmanInfo2.MobilePhone);
            }
            else if (propertyName.Equals("TelePhone"))
            {
                return CompareStrings(linkmanInfo1.TelePhone, linkmanInfo2.TelePhone);
            }
            else if (propertyName.Equals("OtherPhone"))
            {
                return CompareStrings(linkmanInfo1.OtherPhone, linkmanInfo2.OtherPhone);
            }
            else if (propertyName.Equals("Company"))
            {
                return CompareStrings(linkmanInfo1.Company, linkmanInfo2.Company);
            }
            else if (propertyName.Equals("Duty"))
            {
                return CompareStrings(linkmanInfo1.Duty, linkmanInfo2.Duty);
            }
            else if (propertyName.Equals("MemberID"))
            {
                return CompareStrings(linkmanInfo1.MemberID, linkmanInfo2.MemberID);
            }
            else if (propertyName.Equals("MemberLevel"))
            {
                return CompareStrings(linkmanInfo1.MemberLevel, linkmanInfo2.MemberLevel);
            }
            else if (propertyName.Equals("Birthday"))
            {
                return CompareDates(linkmanInfo1.Birthday, linkmanInfo2.Birthday);
            }
            else
            {
                // Any property name not listed above falls back to ordering by ID.
                return CompareStrings(linkmanInfo1.ID, linkmanInfo2.ID);
            }
        }

        private int CompareStrings(string val1, string val2)
        {
            // string.Compare uses the current culture and places null before any string. Example:
            // "A" against "B" gives a negative result when ascending and a positive one when
            // descending.
            return string.Compare(val1, val2) * (direction == ListSortDirection.Ascending ? 1 : -1);
        }

        private int CompareDates(DateTime val1, DateTime val2)
        {
            // Dates are compared with explicit branches, returning only -1, 0 or 1 with the
            // direction applied.
            if (val1 > val2) return direction == ListSortDirection.Ascending ? 1 : -1;
            else if (val1 < val2) return direction == ListSortDirection.Ascending ? -1 : 1;
            else return 0;
        }

        private int CompareNumbers(double val1, double val2)
        {
            // Same pattern for doubles: -1, 0 or 1, reversed for descending order.
            if (val1 > val2) return direction == ListSortDirection.Ascending ? 1 : -1;
            else if (val1 < val2) return direction == ListSortDirection.Ascending ? -1 : 1;
            else return 0;
        }
    }
}
