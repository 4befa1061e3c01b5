/*
 * Two request payloads built on RequestBase. RequestGetLianxiLishi names two users and a starting
 * id, Starid, which defaults to 0. RequestGetuser names one user. String fields start empty, so an
 * unset name goes out as "" rather than null.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class RequestGetLianxiLishi:RequestBase
    {
        private string username0 = string.Empty;
        private string username1 = string.Empty;
        
        public string Username0
        {
            get { return username0; }
            set { username0 = value; }
        }

        public string Username1
        {
            get { return username1; }
            set { username1 = value; }
        }
        private long starid;

        public long Starid
        {
            get { return starid; }
            set { starid = value; }
        }
    }

    [Serializable]
    public class RequestGetuser : RequestBase
    {
        private string getusername = string.Empty;

        public string Getusername
        {
            get { return getusername; }
            set { getusername = value; }
        }
    }
}
