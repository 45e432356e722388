namespace AreaCode
{
    /// <summary>
    /// 电话号码的长途区号
    /// </summary>
    public static class AreaCodeUtil
    {
        /// <summary>
        /// 取出号码前的长途区号并把它从号码中去掉. 010 和 02x 为三位区号, 其它 0 开头的为四位;
        /// 手机号(含前面多拨的 0)和不带区号的号码返回空串, 手机号前的 0 也去掉.
        /// </summary>
        /// <param name="phoneNumber">号码; 返回时是去掉区号后的本地号码</param>
        /// <returns>区号, 如 "010"、"0571"</returns>
        public static string GetAreaString(ref string phoneNumber)
        {
            if (string.IsNullOrEmpty(phoneNumber))
                return string.Empty;

            string number = phoneNumber.Trim();
            if (number.Length < 4 || number[0] != '0')
                return string.Empty;

            // 0 + 11-digit mobile number: only the dialled 0 goes.
            if (number.Length == 12 && number[1] == '1' && number[2] >= '3' && number[2] <= '9')
            {
                phoneNumber = number.Substring(1);
                return string.Empty;
            }

            int codeLength = (number[1] == '1' || number[1] == '2') ? 3 : 4;
            if (number.Length <= codeLength)
                return string.Empty;

            string areaCode = number.Substring(0, codeLength);
            phoneNumber = number.Substring(codeLength);
            return areaCode;
        }
    }
}
