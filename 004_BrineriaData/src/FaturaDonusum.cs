/*
 * Links two documents by storing an old ID and type and a new ID and type, as four plain
 * properties without attributes or validation.
 */
using Brineria.Data.Araclar;

namespace Brineria.Data;

public class FaturaDonusum : BaseModel, IBaseModel
{
    public FaturaDonusum()
    {
        
    }

    private int eskibelgeid;
    private int yenibelgeid;
    private string eskibelgeturu;
    private string yenibelgeturu;
    /// <summary>
    /// Unset IDs stay 0 and unset types stay null.
    /// </summary>
    public int EskiBelgeID { get => eskibelgeid; set => eskibelgeid = value; }
    public int YeniBelgeID { get => yenibelgeid; set => yenibelgeid = value; }
    public string EskiBelgeTuru { get => eskibelgeturu; set => eskibelgeturu = value; }
    public string YeniBelgeTuru { get => yenibelgeturu; set => yenibelgeturu = value; }
}
