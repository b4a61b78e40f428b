/*
 * Holds one alias record with Int32 ids and type codes and a string alias; both dates are
 * nullable, so an absent create or delete date stays null.
 */
using System;

namespace Brineria.EDonusum.Modeller
{
	public class GibHesapAlias
	{
		public GibHesapAlias()
		{
		}

        public Int32 id { get; set; }

        public Int32 gibAccountId { get; set; }

        public String alias { get; set; }

        public System.Nullable<DateTime> aliasCreateDate { get; set; }

        public Int32 gibDocumentType { get; set; }

        public System.Nullable<DateTime> aliasDeleteDate { get; set; }

        public Int32 aliasType { get; set; }

    }
}
