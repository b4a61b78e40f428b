/*
 * Holds a response envelope whose data is a list of GelenFaturaIcerik records; unlike the
 * string-list and single-string envelopes, message and errorCode here are typed String.
 */
using System;
using System.Collections.Generic;

namespace Brineria.EDonusum.Modeller
{
    public class GelenFaturaCevapListeFatura
    {
        public GelenFaturaCevapListeFatura()
        {
        }

        public System.Collections.Generic.List<Brineria.EDonusum.Modeller.GelenFaturaIcerik> data { get; set; }

        public Boolean succeed { get; set; }

        public String message { get; set; }

        public String errorCode { get; set; }

        public Int32 afterValue { get; set; }

    }

}
