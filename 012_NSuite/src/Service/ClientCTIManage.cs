namespace NSuite.Service
{
    /// <summary>
    /// Implicit values run from InAlerting=0 to Waiting=3. In the handlers below, callID comes
    /// first in the two- and four-argument forms but second in the three-argument one. Both are
    /// strings, so a swap still compiles.
    /// </summary>
    public enum MultipleCallStatus
    {
        /// <summary>
        /// 应答振铃（前面是InAlerting）
        /// </summary>
        InAlerting,
        /// <summary>
        /// 呼出90 
        /// </summary>
        OutBoundAlerting,               
        /// <summary>
        /// 有呼叫前面是OutGoingCall，最后一个参数Channel, MultipleCallStatus为Calling  
        /// </summary>
        Calling,                        
        /// <summary>
        /// 等待呼出 前面是RecalledCall, MultipleCallStatus为Waiting
        /// </summary>
        Waiting
    }

    /// <summary>
    /// CallEvent
    /// </summary>
    /// <param name="callID">CALL ID</param>
    /// <param name="channel">Channel Number</param>
    public delegate void CallAppEventHandler2(string callID, int channel);

    /// <summary>
    /// CallEvent
    /// </summary>
    /// <param name="phoneNumber">Phone Number</param>
    /// <param name="callID">CALL ID</param>
    /// <param name="channel">Channel Number</param>
    public delegate void CallAppEventHandler3(string phoneNumber, string callID, int channel);

    /// <summary>
    /// (Outgoing Call) CallEvent
    /// </summary>
    /// <param name="callID">CALL ID</param>
    /// <param name="phoneNumber">Phone Number</param>
    /// <param name="contactID">Contact ID</param>
    /// <param name="channel">Channel Number</param>
    public delegate void CallAppEventHandler4(string callID, string phoneNumber, string contactID, int channel);
}
