/*
 * Enumerations shared by client and service, each marked Serializable so its values can pass
 * through BinaryFormatter.
 */
using System;

namespace WcfService_seldarex_i
{
    /// <summary>
    /// 与SetupTili的0至4对应
    /// </summary>
    [Serializable]
    public enum TiliEnum
    {
        /// <summary>
        /// Explicit values pin each member to its number, which the summary's correspondence
        /// depends on.
        /// </summary>
        递归式 = 0,
        欧式 = 1,
        并列式 = 2,
        混合式 = 3,
        苏式 = 4,
    }
    [Serializable]
    public enum RequestEnum
    {
        /// <summary>
        /// No explicit values, so numbers follow declaration order, and inserting a member shifts
        /// every later number.
        /// </summary>
        GetLastDicLv,
        Parsebase,
        chamingzhi,
        AddKaiji,
        GetKaijilist,
        EditKaiji,
        DelKaiji,
        DelAllKaiju,
        GetShixituData,
        GetZhupulist,
        Paipu,
        SendLianxi,
        GetLianxiLishi,
        Getuser,
        GetLianxiren,
        UpPdf,
    }
    [Serializable]
    public enum ReceiveEnum
    {
        RecLianxi,
    }
    [Serializable]
    public enum MsgType
    {
        text,
        image,
    }
    [Serializable]
    public enum FileZhuoyong
    {
        Paipushuju,
    }
}
