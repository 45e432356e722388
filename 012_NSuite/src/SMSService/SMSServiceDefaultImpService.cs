/*
 * Defines a SOAP client proxy and the XML-mapped types it sends and receives. sendSMS takes an
 * SMSRequest carrying SMSPack entries and returns an smsResponse of ReceiptPack entries.
 * cancelScheduledSMS takes a CancelScheduledSMSRequest listing uuids and returns a string array.
 * Both go through SoapHttpClientProtocol.Invoke, which serializes the argument as the attributes
 * describe, waits for the reply and returns the result as the first element of an object array.
 * The completed-event argument classes wrap such arrays.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NSuite.SMSService
{
    /// <summary>
    /// 短信 Web 服务 (HelpDeskPath + SmsWSPath) 的客户端代理, document/literal 包装方式:
    /// 请求元素 sendSMS / cancelScheduledSMS 属于 SMSServiceDefaultImpService.NAMESPACE, 其中参数元素 arg0,
    /// 应答元素 sendSMSResponse / cancelScheduledSMSResponse 中结果元素 return; 参数与结果内的元素不带命名空间.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "SMSServiceDefaultImpPortBinding", Namespace = SMSServiceDefaultImpService.NAMESPACE)]
    public class SMSServiceDefaultImpService : SoapHttpClientProtocol
    {
        /// <summary>
        /// 服务的 XML 命名空间
        /// </summary>
        public const string NAMESPACE = "http://ws.sms.nsuite/";

        /// <summary>
        /// No endpoint is set here; the caller must assign the inherited Url before either method
        /// is invoked.
        /// </summary>
        public SMSServiceDefaultImpService()
        {
        }

        /// <summary>
        /// 提交一批短信, 每条短信得到一个回执
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = NAMESPACE, ResponseNamespace = NAMESPACE, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public smsResponse sendSMS([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] SMSRequest arg0)
        {
            // Invoke blocks until the reply arrives; the wrapped return element comes back as
            // results[0] and is cast to smsResponse.
            object[] results = this.Invoke("sendSMS", new object[] { arg0 });
            return (smsResponse)results[0];
        }

        /// <summary>
        /// 取消定时短信, 返回已取消的短信标识
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = NAMESPACE, ResponseNamespace = NAMESPACE, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] cancelScheduledSMS([XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] CancelScheduledSMSRequest arg0)
        {
            // The repeated return elements are collected into the string array held in results[0].
            object[] results = this.Invoke("cancelScheduledSMS", new object[] { arg0 });
            return (string[])results[0];
        }
    }

    /// <summary>
    /// 发送请求: 企业、区域、主叫号码、短信网关和短信包
    /// </summary>
    [XmlType(Namespace = SMSServiceDefaultImpService.NAMESPACE)]
    public class SMSRequest
    {
        /// <summary>
        /// Each field maps to an unqualified child element of the same name; a null string field is
        /// left out of the request rather than sent empty.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string domainId;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string extInfo;
        /// <summary>
        /// Each SMSPack becomes its own repeated smsPacks element directly inside the request, with
        /// no wrapping array element.
        /// </summary>
        [XmlElement("smsPacks", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SMSPack[] smsPacks;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string smsgwURL;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tenantId;
    }

    /// <summary>
    /// 一条短信: 本地标识(回执按它对应)、收发号码和内容
    /// </summary>
    [XmlType(Namespace = SMSServiceDefaultImpService.NAMESPACE)]
    public class SMSPack
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string content;
        /// <summary>
        /// Receipts are matched back to packs by this value, so each pack in one request needs a
        /// distinct localId.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string localId;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string receiver;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sender;
    }

    /// <summary>
    /// 发送应答
    /// </summary>
    [XmlType(Namespace = SMSServiceDefaultImpService.NAMESPACE)]
    public class smsResponse
    {
        /// <summary>
        /// As with smsPacks, the receipts arrive as repeated receiptPacks elements with no wrapper.
        /// </summary>
        [XmlElement("receiptPacks", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReceiptPack[] receiptPacks;
    }

    /// <summary>
    /// 一条短信的回执: 本地标识、服务端标识(uuid)和返回码(0 成功, 3 超出数量限制)
    /// </summary>
    [XmlType(Namespace = SMSServiceDefaultImpService.NAMESPACE)]
    public class ReceiptPack
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string localId;
        /// <summary>
        /// If the element is missing, the field keeps its default of 0, the same value the summary
        /// gives for success.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int returnCode;
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uuid;
    }

    /// <summary>
    /// 取消定时短信的请求
    /// </summary>
    [XmlType(Namespace = SMSServiceDefaultImpService.NAMESPACE)]
    public class CancelScheduledSMSRequest
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string smsgwURL;
        /// <summary>
        /// Each uuid is written as its own repeated uuids element.
        /// </summary>
        [XmlElement("uuids", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] uuids;
    }

    /// <summary>
    /// sendSMS 异步调用完成的参数
    /// </summary>
    public class sendSMSCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// The raw result array of the finished call; the constructor is internal, so only this
        /// assembly creates these arguments.
        /// </summary>
        private object[] results;

        internal sendSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public smsResponse Result
        {
            get
            {
                // RaiseExceptionIfNecessary throws when the call failed or was cancelled, so
                // Result can be read only after a successful call.
                this.RaiseExceptionIfNecessary();
                return (smsResponse)this.results[0];
            }
        }
    }

    /// <summary>
    /// cancelScheduledSMS 异步调用完成的参数
    /// </summary>
    public class cancelScheduledSMSCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal cancelScheduledSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string[] Result
        {
            get
            {
                // Same check as for sendSMS: a failed or cancelled call throws here instead of
                // returning.
                this.RaiseExceptionIfNecessary();
                return (string[])this.results[0];
            }
        }
    }
}
