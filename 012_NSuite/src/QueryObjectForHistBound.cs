/*
 * Turns a set of call-history filter values into a SQL condition fragment. The constructor fixes
 * every field, including the two flags that say whether the start and end dates apply. ToString
 * emits one " AND ..." clause for each date flag that is set and for each text filter that is
 * non-empty, doubling single quotes in the text. The fragment names the aliases TBL, TL and TN and
 * the columns ANI and DNIS, so it only fits a query that defines them. Unless it is empty it
 * begins with " AND ", so the caller must place it after an existing condition.
 */
using System;

namespace NSuite
{
	/// <summary>
	/// Summary description for QueryObjectForHistBound.
	/// </summary>
    public class QueryObjectForHistBound
	{
		#region Members
		
		private string m_ContactName            = string.Empty;
		private string m_OppositeNumber         = string.Empty;
		private string m_NoteContent            = string.Empty;
		private DateTime m_DateTimeStart        = DateTime.Now;
		private DateTime m_DateTimeEnd          = DateTime.Now;
        /// <summary>
        /// These flags have getters only, so whether a date bound is used is decided at
        /// construction.
        /// </summary>
        private bool m_HasDateTimeStart          = true;
        private bool m_HasDateTimeEnd            = true;
		
		#endregion
		
		#region Constructors
        
        public QueryObjectForHistBound(string contactName, string oppositeNumber, string noteContent, DateTime dateTimeStart, DateTime dateTimeEnd, bool hasDateTimeStart, bool hasDateTimeEnd)
		{
            m_ContactName           = contactName;
            m_OppositeNumber        = oppositeNumber;                           
            m_NoteContent           = noteContent;
            m_DateTimeStart         = dateTimeStart;
            m_DateTimeEnd           = dateTimeEnd;
            m_HasDateTimeStart      = hasDateTimeStart;
            m_HasDateTimeEnd        = hasDateTimeEnd;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// 联系人
		/// </summary>
		public string ContactName
		{
			get { return m_ContactName; }
			set	{ m_ContactName = value; }
		}

		/// <summary>
		/// 对方号码
		/// </summary>
		public string OppositeNumber
		{
			get { return m_OppositeNumber; }
			set	{ m_OppositeNumber = value; }
        }

        /// <summary>
        /// 备注内容
        /// </summary>
        public string NoteContent
        {
            get { return m_NoteContent; }
            set { m_NoteContent = value; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime DateTimeStart
        {
            get { return m_DateTimeStart; }
            set { m_DateTimeStart = value; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime DateTimeEnd
        {
            get { return m_DateTimeEnd; }
            set { m_DateTimeEnd = value; }
        }
		/// <summary>
		/// 是否有开始时间
		/// </summary>
        public bool HasDateTimestart
        {
            get { return m_HasDateTimeStart; }
        }
        /// <summary>
        /// 是否有结束时间
        /// </summary>
        public bool HasDateTimeEnd
        {
            get { return m_HasDateTimeEnd; }
        }        
        #endregion
        
        #region Methods
        /// <summary>
        /// Returns an empty string when neither date flag is set and all three texts are null or
        /// empty.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder( 4096 );
            if ( m_HasDateTimeStart )
            {
                strBuilder.Append(" AND ");
                // Date drops the time, so the range starts at midnight of the start day whatever
                // time was passed.
                strBuilder.Append("TBL.STARTTIME >= '").Append(DateTimeStart.Date.ToString("yyyy-MM-dd 00:00:00")).Append("'");
            }
            if ( m_HasDateTimeEnd )
            {
                strBuilder.Append(" AND ");
                // Uses midnight of the following day with <=, so the whole end day is included: an
                // end at 15:30 on day D gives D+1 00:00:00, which also admits rows starting at
                // exactly that midnight.
                strBuilder.Append("TBL.STARTTIME <= '").Append(DateTimeEnd.Date.AddDays(1).ToString("yyyy-MM-dd 00:00:00")).Append("'");
            }

            if ( !string.IsNullOrEmpty(ContactName) )
            {
                strBuilder.Append(" AND ");
                // Only single quotes are escaped, so % or _ in the input still act as LIKE
                // wildcards.
                strBuilder.Append("TL.LASTNAME Like '%").Append(EscapeSqlValue(ContactName)).Append("%'");
            }

            if ( !string.IsNullOrEmpty(OppositeNumber) )
            {
                strBuilder.Append(" AND ");
                // The number is searched in ANI for BOUNDTYPE '0' or '1' and in DNIS for '2' or
                // '3', so rows with any other BOUNDTYPE never match this clause; the outer
                // parentheses keep the OR inside the surrounding AND.
                strBuilder.Append("((ANI Like '%").Append(EscapeSqlValue(OppositeNumber)).Append("%' AND (TBL.BOUNDTYPE='0' OR TBL.BOUNDTYPE='1'))");
                strBuilder.Append(" OR (DNIS Like '%").Append(EscapeSqlValue(OppositeNumber)).Append("%' AND (TBL.BOUNDTYPE='2' OR TBL.BOUNDTYPE='3')))");
            }

            if ( !string.IsNullOrEmpty(NoteContent) )
            {
                strBuilder.Append(" AND ");
                strBuilder.Append( "TN.CONTENT LIKE '%" ).Append( EscapeSqlValue(NoteContent) ).Append( "%'" );
            }
            
			return strBuilder.ToString();
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue( string value )
        {
            // Doubles each quote, so a'b becomes a''b; callers pass only non-empty strings, so
            // value is never null here.
            return value.Replace( "'", "''" );
        }
		#endregion
	}
}
