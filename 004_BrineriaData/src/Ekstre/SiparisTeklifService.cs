/*
 * Saves a SiparisTeklif header and its lines in one transaction, either inserting a new document
 * or updating a stored one and syncing its lines. Kaydet chooses the path from the header ID. It
 * passes each line through SiparistenDoldur, which copies header fields into the line, so the
 * header must already have its ID when lines are filled. Current returns one shared instance, and
 * the class holds no other state.
 */
using Brineria.Data.Brineria;
using System.Linq;

namespace Brineria.Data.Ekstre
{
    public class SiparisTeklifService
    {
        public SiparisTeklifService() { }

        private static readonly SiparisTeklifService _instance = new SiparisTeklifService();

        public static SiparisTeklifService Current
        {
            get { return _instance; }
        }
        /// <summary>
        /// Returns false after rolling back on any failure, and the exception is not rethrown. The
        /// rollback also takes back the IDs this save wrote into belge, so a retry inserts again.
        /// </summary>
        public bool Kaydet(SiparisTeklifBilgi belge)
        {
            // The header ID and, for each line with ID 0, its current BelgeID are captured before
            // any write. The tuple keeps the line reference so the catch block can restore those
            // values.
            var belgeID = belge.siparis.ID;
            var yeniHareketler = belge.siparisHareket.Where(n => n.ID == 0).Select(n => (hareket: n, n.BelgeID)).ToList();
            try
            {
                BrineriaRepo.Db.BeginTran();
                // Header ID 0 selects the insert path; any other value updates the stored
                // document.
                if (belge.siparis.ID == 0)
                {
                    // The header is inserted first so that SiparistenDoldur gives each line the
                    // new key as BelgeID.
                    belge.siparis.ID = BrineriaRepo.SiparisTeklif.Insert(belge.siparis);
                    // On this path only lines whose BelgeID is 0 are inserted.
                    foreach (var item in belge.siparisHareket.Where(n => n.BelgeID == 0))
                    {
                        var hareket = SiparistenDoldur(item, belge.siparis);
                        item.ID = BrineriaRepo.SiparisTeklifHareket.Insert(hareket);
                    }
                }
                else
                {
                    BrineriaRepo.SiparisTeklif.Update(belge.siparis, n => n.ID == belge.siparis.ID);


                    var tumHareketler = BrineriaRepo.SiparisTeklifHareket.Where(n => n.BelgeID == belge.siparis.ID)
                        .ToList();
                    // Submitted lines with ID 0, new ones with BelgeID 0 among them, are inserted.
                    foreach (var item in belge.siparisHareket)
                    {
                        var hareket = SiparistenDoldur(item, belge.siparis);
                        if (item.ID == 0)
                            item.ID = BrineriaRepo.SiparisTeklifHareket.Insert(hareket);
                        else
                            BrineriaRepo.SiparisTeklifHareket.Update(hareket, n => n.ID == item.ID);
                        tumHareketler.RemoveAll(n => n.ID == item.ID);
                    }
                    tumHareketler.ForEach(n => BrineriaRepo.SiparisTeklifHareket.Delete(n.ID));
                }
                BrineriaRepo.Db.CommitTran();

                return true;
            }
            catch
            {

                BrineriaRepo.Db.RollbackTran();
                belge.siparis.ID = belgeID;
                yeniHareketler.ForEach(n => { n.hareket.ID = 0; n.hareket.BelgeID = n.BelgeID; });
                return false;
            }
        }

        /// <summary>
        /// Changes the given line in place and returns the same object. A HIZMET category zeroes
        /// Giren, and any other category zeroes Cikan. The line also takes the header's type, date,
        /// time, due date and ID.
        /// </summary>
        private SiparisTeklifHareketleri SiparistenDoldur(SiparisTeklifHareketleri hareket, SiparisTeklif siparis)
        {
            var belgeTuru = TanimTurleri.GetByAd(siparis.BelgeTuru);
            if (belgeTuru.Kategori == SatisTurleri.HIZMET)
                hareket.Giren = 0.00M;
            else
                hareket.Cikan = 0.00M;

            hareket.BelgeTuru = siparis.BelgeTuru;
            hareket.Tarih = siparis.Tarih;
            hareket.Saat = siparis.Saat;
            hareket.SatisSekli = belgeTuru.Kategori;
            hareket.VadeTarihi = siparis.VadeTarih;
            hareket.BelgeID = siparis.ID;

            return hareket;
        }
    }
}
