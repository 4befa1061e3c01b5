/*
 * Callback receiver for the duplex service channel. Incoming bytes are turned back into objects
 * with Obj2Byt.BytesToObject and handed on to ReceiveSerChuli or ReceiveSerFileChuli.
 */
using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    class ConCli:WcfService_seldarex_i.Icli
    {
        public void fasongcli(string str)
        {

        }

        public void ReceiveSer(byte[] bts)
        {
            try
            {
               // A payload that does not cast to Ireceive throws InvalidCastException, which is
               // caught below and shown in a message box.
               WcfService_seldarex_i.Ireceive br= (WcfService_seldarex_i.Ireceive)WcfService_seldarex_i.Obj2Byt.BytesToObject(bts);
                ReceiveSerChuli.Rec.ChuliData(br);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        public void ReceiveFile(byte[] bts, int offset, int count,byte[] Icf)
        {
            // "as" yields null on a type mismatch, so icf can be null. There is no try here, so
            // exceptions go back to the caller.
            WcfService_seldarex_i.IchuandiFile icf = WcfService_seldarex_i.Obj2Byt.BytesToObject(Icf) as WcfService_seldarex_i.IchuandiFile;
            ReceiveSerFileChuli.Rsfile.Chuli(bts, offset, count, icf);
        }

    }
}
