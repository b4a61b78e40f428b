/*
 * Holds a response envelope carrying a single string in data; succeed stays false and afterValue
 * stays 0 when never assigned.
 */
using System;

namespace Brineria.EDonusum.Modeller
{
    public class GelenFaturaCevapTek
    {
        public GelenFaturaCevapTek()
        {
        }

        public String data { get; set; }

        public Boolean succeed { get; set; }

        public Object message { get; set; }

        public Object errorCode { get; set; }

        public Int32 afterValue { get; set; }

    }

}
