/*
 * Holds query settings: a date range kept as plain strings with no format enforced, a Boolean date
 * choice, afterValue and limit (both 0 unless set), and a tenant number.
 */
using System;

namespace Brineria.EDonusum.Modeller
{
    public class GelenFaturaParametre
    {
        public GelenFaturaParametre()
        {
        }

        public String startDate { get; set; }

        public String endDate { get; set; }

        public Boolean isUseDocDate { get; set; }

        public Int32 afterValue { get; set; }

        public Int32 limit { get; set; }

        public String tenantIdentifierNumber { get; set; }

    }

}
