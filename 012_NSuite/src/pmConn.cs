/*
 * Builds a connection string from server, database, user and password, and copies it to
 * pmLastConn.data_conn. Conn_Timeout rebuilds the string from a copy that has no timeout clause.
 */
namespace NSuite
{
	/// <summary>
	/// Conn 的摘要说明。
	/// </summary>
	public class pmConn
	{
		//数据库连接服务器名
		public  string data_server="";
		//数据库名
		public  string data_name="";

        public string pwd = "";
        public string uid = "sa";
		public  int conn_timeout=15;
		public string connString;
		public string connString_notimeout;
		public string data_conn;

		public pmConn(string strDataServer,string strDataBase,string strUid,string strPwd)
		{
            // An empty argument keeps the field default; for example, an empty user id keeps "sa".
            if(strDataServer != "")
                data_server = strDataServer;
            if (strDataBase != "")
                data_name = strDataBase;
            if (strUid != "")
                uid = strUid;
            if (strPwd != "")
                pwd = strPwd;

			connString="data source="+data_server;
			connString=connString+";initial catalog="+data_name;
			// Both branches end with a semicolon so that "user id" can be appended directly.
			if (pwd == "")
				connString = connString + ";persist security info=False;";
			else
				connString=connString + ";password="+pwd+";persist security info=True;";
			connString=connString+ "user id="+uid;
			connString=connString+";workstation id=<local>";
			connString=connString+";packet size=4096";
			// Saved before any timeout is added so the setter can append a single Connect Timeout
			// clause each time.
			connString_notimeout=connString;
			data_conn=connString;
            // Each new instance overwrites pmLastConn.data_conn.
            pmLastConn.data_conn = data_conn;
		}

		public int Conn_Timeout
		{
			get{return conn_timeout;	}
			set 
			{
				conn_timeout=value;
				// The default of 15 reaches the string only after this setter runs, for example
				// "...;Connect Timeout=15".
				connString=connString_notimeout+";Connect Timeout="+conn_timeout;
				data_conn=connString;
			}
		}
	}
}
