using System.Windows.Forms;
using Brineria.Component.Formlar;
using Brineria.Data;

/// <summary>
/// 005 ekranlarının (UserControl) tabanı, GenelFormBase'in karşılığı. Genel, formlarla aynı
/// oturum bilgisidir.
/// </summary>
public class ucBase : UserControl
{
    public static GenelBilgi Genel { get => GenelFormBase.Genel; set => GenelFormBase.Genel = value; }
}
