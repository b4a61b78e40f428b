namespace FenviVo
{
    /// <summary>
    /// One payment line of the POS payment screen: its kind (tipID: 1 cash, 2 card, -1 open account,
    /// which the register does not take) and its cash and card amounts.
    /// </summary>
    public class OdemeGeciciTip
    {
        public int tipID { get; set; }
        public decimal nakit { get; set; }
        public decimal kkart { get; set; }
    }
}
