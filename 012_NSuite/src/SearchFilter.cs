/*
 * Wraps one search string and turns it into filter text. ToString builds a row filter over
 * contact, pinyin and note columns. ToSQLString builds a parenthesized WHERE fragment over the TL
 * and TN aliases. Both return an empty string when there is no search text.
 */
using System;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace NSuite
{
    public class SearchFilter
    {
        private string m_Filter = string.Empty;

        public SearchFilter()
        {

        }

        public SearchFilter(string filter)
        {
            m_Filter = filter;
        }

        public string Filter
        {
            get { return m_Filter; }
            set { m_Filter = value; }
        }

        public bool HadFilter
        {
            // True for any non-empty string, including one made only of spaces.
            get { return !string.IsNullOrEmpty(m_Filter); }
        }
       
        public override string ToString()
        {
            string dataFilter = string.Empty;

            if (!string.IsNullOrEmpty(Filter))
            {
                // Doubles single quotes so the text stays inside the quoted LIKE literal; for
                // example it's becomes it''s.
                string filter = m_Filter.Replace("'", "''");
                dataFilter = "ContactName LIKE '%" + filter + "%' OR PYM LIKE '%"
                        + filter + "%' OR FullPYM LIKE '%" + filter + "%' OR NoteContent LIKE '%" + filter + "%'";
            }

            return dataFilter;
        }

        public string ToSQLString()
        {
            string dataFilter = string.Empty;

            //参加人+所有短信内容|关键字段包括：拼音码，拼音码全称，发送短信内容
            if (!string.IsNullOrEmpty(Filter))
            {
                string filter = m_Filter.Replace("'", "''");
                // The outer parentheses let a caller join this fragment to other conditions with
                // AND without the ORs escaping.
                dataFilter = "(TL.LastName LIKE '%" + filter + "%' OR TL.PYM LIKE '%"
                        + filter + "%' OR TL.FullPYM LIKE '%" + filter + "%' OR TN.Content LIKE '%" + filter + "%')";
            }

            return dataFilter;
        }
    }
}
