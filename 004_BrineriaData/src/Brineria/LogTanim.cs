/*
 * Describes one log row mapped by SqlSugar. It holds a table name, an operation type, an optional
 * record id, a user, a time, a description, a machine name and free text, with most strings
 * length-capped and nullable.
 */
using SqlSugar;

namespace Brineria.Data.Brineria;

public class LogTanim: IBaseModel
{
    [SugarColumn(Length = 30, IsNullable = true)]
    public string TabloAdi { get; set; }

    [SugarColumn(Length = 10, IsNullable = true)]
    public string IslemTipi { get; set; }

    public int? KayitId { get; set; }

    [SugarColumn(Length = 30, IsNullable = true)]
    public string Kullanici { get; set; }

    /// <summary>
    /// Set to local time when the object is constructed, not when it is saved.
    /// </summary>
    public DateTime Tarih { get; set; }=DateTime.Now;
    [SugarColumn(Length = 100, IsNullable = true)]
    public string Aciklama { get; set; }
    
    [SugarColumn(Length = 30, IsNullable = true)]
    public string PcAdi { get; set; }
    
    public string OzelLog { get; set; }
}
