/*
 * Plain holder for a code request's result: phone number, return code, return message and
 * generated code, each a settable string with no checks.
 */
namespace NSuite
{
    public  class VertyfyNoItem
    {

        private string _returnCode;
        private string _returnMsg;
        private string _code;
        private string _tel;

        public  string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }
        public  string ReturnCode
        {
            get { return _returnCode; }
            set { _returnCode = value; }
        }
        public  string ReturnMsg
        {
            get { return _returnMsg; }
            set { _returnMsg = value; }
        }


        public  string Code
        {
            get { return _code; }
            set { _code = value; }
        }
    }
}
