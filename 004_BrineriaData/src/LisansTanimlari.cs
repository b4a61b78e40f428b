/*
 * Table entity holding key, secret and detail texts and an integer Max, with a date derived from
 * ExDetails on demand.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class LisansTanimlari : BaseModel, IBaseModel
    {
        private string? secretkey;
        public string? SecretKey { get => secretkey; set => secretkey = value; }
        private string? key;
        public string? Key { get => key; set => key = value; }
        private string? details;
        public string? Details { get => details; set => details = value; }
        private string? exdetails;
        public string? ExDetails { get => exdetails; set => exdetails = value; }
        private int max;
        public int Max { get => max; set => max = value; }
        [SugarColumn(IsIgnore = true)]
        public DateTime _sonTarih
        {
            get
            {
                // Null or empty ExDetails yields today's date at midnight. Otherwise ExDetails is
                // decrypted with GuvenliSifreleme.SifreCoz and parsed using the current culture,
                // so unparsable text throws FormatException. The date is evaluated on every read
                // and never stored.
                return string.IsNullOrEmpty(ExDetails)? DateTime.Now.Date:Convert.ToDateTime(GuvenliSifreleme.SifreCoz(ExDetails));
            }
        }
    }
}
