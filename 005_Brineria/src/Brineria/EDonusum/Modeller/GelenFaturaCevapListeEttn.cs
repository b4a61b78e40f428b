/*
 * Holds a response envelope whose data is a list of strings, with a succeed flag, an untyped
 * message and errorCode, and an Int32 afterValue.
 */
using System;
using System.Collections.Generic;

namespace Brineria.EDonusum.Modeller
{
    public class GelenFaturaCevapListeEttn
    {
        public GelenFaturaCevapListeEttn()
        {
        }

        public System.Collections.Generic.List<System.String> data { get; set; }

        public Boolean succeed { get; set; }

        public Object message { get; set; }

        public Object errorCode { get; set; }

        public Int32 afterValue { get; set; }

    }

}
