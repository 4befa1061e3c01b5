/*
 * Empty serializable class, internal by default, with no members.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    class TiliOushiHuanxian
    {
    }
}
