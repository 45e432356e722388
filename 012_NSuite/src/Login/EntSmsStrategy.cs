/*
 * Parses an enterprise SMS strategy from JSON into a monthly send limit with its message, taken
 * from "limit"."aMonth", and a reminder count, rule and message, taken from "remind". Numbers are
 * converted to text and then parsed with int.TryParse; messages are kept as text.
 */
using ElraTra.Common.JSON;
namespace NSuite.Login
{
    class EntSmsStrategy
    {
        private int monthLimit;

        public int MonthLimit
        {
            get { return monthLimit; }
            set { monthLimit = value; }
        }
        private string monthLimitMessage;

        public string MonthLimitMessage
        {
            get { return monthLimitMessage; }
            set { monthLimitMessage = value; }
        }
        private int remindNumber;

        public int RemindNumber
        {
            get { return remindNumber; }
            set { remindNumber = value; }
        }
        private int remindRule;

        public int RemindRule
        {
            get { return remindRule; }
            set { remindRule = value; }
        }
        private string remindMessage;

        public string RemindMessage
        {
            get { return remindMessage; }
            set { remindMessage = value; }
        }

        public bool Decode(JSONObject jsObj)
        {
            // A null object returns false and leaves every field unchanged.
            if (jsObj == null) return false;
            JSONObject limitObj = (JSONObject)jsObj["limit"];
            JSONObject aMonthObj = (JSONObject)limitObj["aMonth"];
            string numberStr = System.Convert.ToString(aMonthObj["number"]);
            // TryParse writes straight into the field, so a value that is not an integer, e.g.
            // "10.5", or a null that Convert.ToString turns into "", sets monthLimit to 0 rather
            // than keeping the old value.
            int.TryParse(numberStr, out monthLimit);
            monthLimitMessage = System.Convert.ToString(aMonthObj["message"]);

            // Remind number and rule follow the same convert-then-TryParse pattern, so "3" gives 3
            // and "x" gives 0.
            JSONObject remindObj = (JSONObject)jsObj["remind"];
            numberStr = System.Convert.ToString(remindObj["number"]);
            int.TryParse(numberStr, out remindNumber);
            numberStr = System.Convert.ToString(remindObj["rule"]);
            int.TryParse(numberStr, out remindRule);
            remindMessage = System.Convert.ToString(remindObj["message"]);
            return true;
        }
    }
}
