/*
 * Holds one shared duplex connection, conser, to the Iser service at the endpoint configuration
 * named "conser", with ConCli as the callback. A one-second timer sends xintiao as a heartbeat. On
 * success it sets Inline true. On failure it aborts the factory, builds and opens a new channel,
 * and sets Inline false. Each change of Inline raises Online, and going online first logs in again
 * with the stored userdata when Ispass is set.
 */
using System;
using WcfService_seldarex_i;
using System.ServiceModel;
using System.Timers;


namespace paipu_seldarex
{
    class ConSer
    {
        /// <summary>
        /// A connection failure here is swallowed and ser may stay null; the timer's reconnect path
        /// retries later.
        /// </summary>
        private ConSer()
        {   
            if (ser == null)
            {
                try
                {
                    InstanceContext ic = new InstanceContext(new ConCli());
                    pro = new DuplexChannelFactory<Iser>(ic, "conser");
                    ser = pro.CreateChannel();
                    ((ICommunicationObject)ser).Open();
                }
                catch (Exception)
                {

                }
            }
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the Inline setter and
            // Online handlers run off the UI thread.
            tr = new Timer();
            tr.Enabled = true;
            tr.Interval = 1000.00;
            tr.Elapsed += new ElapsedEventHandler(tr_Elapsed);
        }
        void tr_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // When ser is null, this throws NullReferenceException, which also leads into the
                // reconnect path.
                Ser.xintiao();
                Inline = true;
               
            }
            catch (Exception)
            {

                try
                {
                    if (pro != null)
                    {
                        pro.Abort();
                    }
                    InstanceContext ic = new InstanceContext(new ConCli());
                    pro = new DuplexChannelFactory<Iser>(ic, "conser");
                    ser = pro.CreateChannel();
                    ((ICommunicationObject)ser).Open();
                }
                catch (Exception)
                {

                }
                    
                // This is set false even when the reopen succeeded, so only the next successful
                // heartbeat sets Inline back to true.
                Inline = false;
            }
        }
        private Timer tr;
        private Iser ser;
        private DuplexChannelFactory<Iser> pro;
        public Iser Ser
        {
            get { return ser; }
        }
        /// <summary>
        /// The static initializer runs the private constructor once, the first time ConSer is used.
        /// </summary>
        public static readonly ConSer conser = new ConSer();

        private bool inline;
        public bool Inline
        {
            get { return inline; }
            set 
            {
                // Online fires only on a real change and only when it has a subscriber; the field
                // is stored either way.
                if (inline != value && Online != null)
                {
                    if(value)
                    {
                        // Login runs before Online is raised, so subscribers see the refreshed
                        // userdata. If UserLogin throws, inline keeps its old value.
                        if (userdata.Ispass)
                        {
                            userdata = Ser.UserLogin(userdata);
                        }
                    }
                    Online(value);
                }
                inline = value;
            }
        }
        public delegate void oncon(bool online);
        public event oncon Online;
     private WcfService_seldarex_i.UserData ud = new WcfService_seldarex_i.UserData();

        public WcfService_seldarex_i.UserData userdata
        {
            get { return ud; }
            set { ud = value; }
        }
        public  string ReturnGetSerJson(Iobj ob)
        {
            // The request object is serialised to bytes before it is sent, and the service answers
            // with a string.
            byte[] b= Obj2Byt.ObjectToBytes(ob);
            return Ser.GetSerJson(b);
        }
    }
}
