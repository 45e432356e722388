/*
 * Parses a phone-number SMS strategy from JSON: the tel value as text, and the remind rule, remind
 * count and limit count as integers.
 */
using ElraTra.Common.JSON;
namespace NSuite.Login
{
    class TelSmsStrategy
    {
        private string tel;

        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }
        private int remindNumber;

        public int RemindNumber
        {
            get { return remindNumber; }
            set { remindNumber = value; }
        }
        private int remidRule;

        public int RemidRule
        {
            get { return remidRule; }
            set { remidRule = value; }
        }
        private int limitNumber;

        public int LimitNumber
        {
            get { return limitNumber; }
            set { limitNumber = value; }
        }

        public bool Decode(JSONObject jsObj)
        {
            // A null object returns false and leaves every field unchanged.
            if (jsObj == null) return false;

            tel = jsObj["tel"].ToString();
            string remindRuleStr = System.Convert.ToString(jsObj["remindRule"]);
            // Each integer goes through Convert.ToString and then int.TryParse, so "5" gives 5
            // while a missing or non-numeric value gives 0.
            int.TryParse(remindRuleStr, out remidRule);

            string remindNumberStr = System.Convert.ToString(jsObj["remindNumber"]);
            int.TryParse(remindNumberStr, out remindNumber);

            string limitNumberStr = System.Convert.ToString(jsObj["limitNumber"]);
            int.TryParse(limitNumberStr, out limitNumber);
            return true;
        }
    }
}
