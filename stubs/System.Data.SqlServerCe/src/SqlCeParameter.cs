// Stand-in for System.Data.SqlServerCe.SqlCeParameter and SqlCeParameterCollection (Microsoft
// SQL Server Compact): named values bound to @names in the command text.
using System;
using System.Collections.Generic;
using System.Data;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A named value for an @name in a command. SourceColumn and SourceVersion say which
    /// DataRow value a command-builder command takes.
    /// </summary>
    public class SqlCeParameter
    {
        #region Fields
        private string m_ParameterName;
        private SqlDbType m_SqlDbType = SqlDbType.NVarChar;
        private object m_Value;
        private string m_SourceColumn;
        private DataRowVersion m_SourceVersion = DataRowVersion.Current;
        #endregion

        #region Constructors
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            m_ParameterName = parameterName;
            m_SqlDbType = dbType;
        }

        public SqlCeParameter(string parameterName, object value)
        {
            m_ParameterName = parameterName;
            m_Value = value;
        }
        #endregion

        #region Properties
        public string ParameterName
        {
            get { return m_ParameterName; }
            set { m_ParameterName = value; }
        }

        public SqlDbType SqlDbType
        {
            get { return m_SqlDbType; }
            set { m_SqlDbType = value; }
        }

        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public string SourceColumn
        {
            get { return m_SourceColumn; }
            set { m_SourceColumn = value; }
        }

        public DataRowVersion SourceVersion
        {
            get { return m_SourceVersion; }
            set { m_SourceVersion = value; }
        }
        #endregion
    }

    /// <summary>
    /// The parameters of a <see cref="SqlCeCommand"/>.
    /// </summary>
    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
        public SqlCeParameter this[string parameterName]
        {
            get
            {
                SqlCeParameter found = Find(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
                if (found == null)
                {
                    throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
                }
                return found;
            }
        }

        public new SqlCeParameter Add(SqlCeParameter value)
        {
            base.Add(value);
            return value;
        }

        /// <summary>
        /// Adds a parameter given as an object; anything but a SqlCeParameter is refused.
        /// </summary>
        public int Add(object value)
        {
            base.Add((SqlCeParameter)value);
            return Count - 1;
        }

        public SqlCeParameter Add(string parameterName, object value)
        {
            return AddWithValue(parameterName, value);
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            base.Add(parameter);
            return parameter;
        }
    }
}
