namespace NSuite
{
    /// <summary>
    /// Uses only the base result fields; this reply carries no extra data.
    /// </summary>
    public class ResultForVerifyCode:ResultBase
    {
        public ResultForVerifyCode() { }
    }
}
