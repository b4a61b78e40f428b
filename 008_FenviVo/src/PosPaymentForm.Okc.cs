/*
 * Sends the collection to the till's cash register. The fiscal model setting and the register
 * definition choose one of two device wrappers, or skip the device entirely.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brineria.OkcWrapper.HuginT300;
using Brineria.OkcWrapper.InposM530;

public sealed partial class PosPaymentForm
{
	/// <summary>
	/// Returns true without calling any device when YazarkasaModel equals the first compared
	/// string, or when the till has no register definition. A Marka that matches neither brand
	/// string returns false, which btnKaydet_Click reports as a failed collection.
	/// </summary>
	private async Task<bool> PosIslemiYap()
	{
		if (this.posAyar.YazarkasaModel != StringTable.eot(-684838279))
		{
			if (this.teraziTanim != null)
			{
				if (this.teraziTanim.Marka == StringTable.eot(-684727040))
				{
					// Open-account lines (tipID -1) are left out of both sums. Their amount sits
					// in nakit, so without this filter they would count as cash; for example, cash
					// 50, card 30 and account 20 send 50 cash and 30 card.
					return new HuginSATISTAHSILAT(this.teraziTanim.SeriNo, this.teraziTanim.IpAdres, Convert.ToInt32(this.teraziTanim.PortNo)).TahsilatYap(this.belgeBilgi.cariHesap.VergiTcNo, this.belgeBilgi.cariHesap.CariAdi, this.belgeBilgi.fatura.FaturaNumarasi, this.PaymentTypes.Where(b => b.tipID != -1).Sum(b => b.nakit), this.PaymentTypes.Where(b => b.tipID != -1).Sum(b => b.kkart), DateTime.Now);
				}
				if (this.teraziTanim.Marka == StringTable.eot(-684726988))
				{
					return new InposSATISTAHSILAT(this.teraziTanim.SeriNo, this.teraziTanim.IpAdres, Convert.ToInt32(this.teraziTanim.PortNo)).TahsilatYap(this.belgeBilgi.cariHesap.VergiTcNo, this.belgeBilgi.cariHesap.CariAdi, this.belgeBilgi.fatura.FaturaNumarasi, this.PaymentTypes.Where(b => b.tipID != -1).Sum(b => b.nakit), this.PaymentTypes.Where(b => b.tipID != -1).Sum(b => b.kkart), DateTime.Now);
				}
				return false;
			}
			return true;
		}
		return true;
	}
}
