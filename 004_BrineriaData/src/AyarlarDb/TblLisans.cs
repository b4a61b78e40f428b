/*
 * Plain class of five settable properties, including a DateTime, with no mapping attributes.
 */
using System;

namespace Brineria.Data.AyarlarDb;

public class TblLisans
{
    public int ID { get; set; }
    public string LisansTur { get; set; }
    public string LisansModul { get; set; }
    public string LisansAnahtari { get; set; }
    public DateTime BitisTarihi { get; set; }
}
