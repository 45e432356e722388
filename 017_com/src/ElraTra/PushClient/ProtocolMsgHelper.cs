/*
 * Frames protobuf messages for the network and reads them back. Serializing puts a 4-byte
 * big-endian length in front of the body. Deserializing reads the whole given buffer as the body,
 * so it must be handed the body bytes only, after the length header has been read off.
 */
using System;
using System.IO;
using System.Net;
using ProtoBuf;
using com.ElraTra.pushserver.protocol;

namespace ElraTra.PushClient
{
    public static class ProtocolMsgHelper
    {
        /// <summary>
        /// 将消息转化成带4个字节头的字节流发送
        /// </summary>
        public static byte[] GetBytesWithNetworkOrderPrefixLenHeader<T>(T msg) where T:IExtensible
        {
            byte[] buffer = null;
            using (MemoryStream ms = new MemoryStream(1024))
            {
                Serializer.Serialize(ms, msg);
                int l = (int)ms.Length;
                buffer = new byte[l + 4];
                //将本地字节顺序模式转换成网络字节顺序
                int netLen = IPAddress.HostToNetworkOrder(l);
                byte[] bufLen = BitConverter.GetBytes(netLen);
                Array.Copy(bufLen, 0, buffer, 0, bufLen.Length);
                // Serialization leaves the position at the end of the stream, so without this
                // rewind the Read below would copy nothing into the body part of the buffer.
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 4, l);
            }
            return buffer;
        }

        public static byte[] GetBytesWithNetworkOrderPrefixLenHeader(MessageDefine msg)
        {
            return GetBytesWithNetworkOrderPrefixLenHeader<MessageDefine>(msg);
        }

        public static T GetObjectFromBuffer<T>(byte[] buffer)
        {
            T obj = default(T);
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                obj = Serializer.Deserialize<T>(ms);
            }

            return obj;
        }

        public static MessageDefine GetMessageDefineFromBuffer(byte[] buffer)
        {
            return GetObjectFromBuffer<MessageDefine>(buffer);
        }

    }
}
