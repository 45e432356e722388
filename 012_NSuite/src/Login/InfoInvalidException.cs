/*
 * Exception that carries only a message; it adds nothing to Exception.
 */
using System;

namespace NSuite.Login
{
    /// <summary>
    /// 登录所需的信息无效(如用户键为空)时抛出
    /// </summary>
    public class InfoInvalidException : Exception
    {
        public InfoInvalidException(string message)
            : base(message)
        {
        }
    }
}
