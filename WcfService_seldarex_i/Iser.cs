/*
 * Declares a duplex service contract: clients call the three Iser operations, and the service
 * calls back through Icli. The Icli operations are one-way, so the service does not wait for
 * replies. The empty interfaces carry no members, and ItiliDs only exposes a TiliEnum value.
 */
using System;
using System.ServiceModel;

namespace WcfService_seldarex_i
{
    /// <summary>
    /// 服务契约，回调为Icli
    /// </summary>
    [ServiceContract(CallbackContract = typeof(Icli))]
    public interface Iser
    {
        [OperationContract]
        void xintiao();
        [OperationContract]
        UserData UserLogin(UserData ud);
        [OperationContract]
        string GetSerJson(byte[] bts);
    }
    public interface Icli
    {
        [OperationContract(IsOneWay = true)]
        void fasongcli(string str);
        [OperationContract(IsOneWay = true)]
        void ReceiveSer(byte[] bts);
        [OperationContract(IsOneWay = true)]
        void ReceiveFile(byte[] bts, int offset, int count, byte[] Icf);
    }
    public interface Iobj
    {
    }
    public interface Ireceive
    {
    }
    public interface IchuandiFile
    {
    }
    public interface ItiliDs
    {
        TiliEnum tilienum { get; }
    }
}
