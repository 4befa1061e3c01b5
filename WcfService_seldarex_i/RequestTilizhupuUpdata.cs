/*
 * Adds a KaijiZhuBase to RequestTilizhupuAdd; unlike similar members elsewhere, it starts null.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class RequestTilizhupuUpdata:RequestTilizhupuAdd
    {
        public KaijiZhuBase kaijizhubase { get; set; }
    }
}
