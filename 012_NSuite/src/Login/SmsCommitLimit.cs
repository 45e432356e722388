/*
 * Holds a numeric limit and a message, both read from a JSON object by Decode.
 */
using ElraTra.Common.JSON;

namespace NSuite.Login
{
	internal class SmsCommitLimit
	{
		private int limit = 0;
		public int  Limit
		{
			get { return limit; }
			set { limit = value;}
		}
		private string message;

		public string Message
		{
			get { return message; }
			set { message = value;}
		}

		public bool Decode(JSONObject jsObj)
		{
			// A null object returns false and leaves both fields unchanged.
			if(jsObj == null) return false;
			string strLimit = ((System.Collections.Generic.Dictionary<string,object>)jsObj)["limit"].ToString();
			// Text that is not an integer, such as "abc", sets limit to 0.
			int.TryParse(strLimit, out limit);
			message = ((System.Collections.Generic.Dictionary<string,object>)jsObj)["message"].ToString();
			return true;
		}

		public SmsCommitLimit()
		{

		}
	}
}
