using System.Linq.Expressions;
using System.Windows.Forms;
using Brineria.Data;

namespace Brineria.Component
{
    /// <summary>
    /// Bir editörü BindingSource'taki bir özelliğe bağlar: x => x.Ozellik. DevExpress editörleri
    /// EditValue, diğer kontroller Text üzerinden bağlanır; değer yazıldıkça kaynağa geçer.
    /// </summary>
    public static class FormNesneBaglama
    {
        public static void Bind<T>(this Control kontrol, BindingSource kaynak, Expression<Func<T, object>> ozellik)
        {
            var govde = ozellik.Body is UnaryExpression donusum ? donusum.Operand : ozellik.Body;
            var alan = kontrol.GetType().GetProperty("EditValue") != null ? "EditValue" : "Text";
            kontrol.DataBindings.Add(alan, kaynak, ((MemberExpression)govde).Member.Name, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The stock card screen binds through a plain BindingSource, so its property type is given here.
        /// </summary>
        public static void Bind(this Control kontrol, BindingSource kaynak, Expression<Func<StokKartlari, object>> ozellik)
            => Bind<StokKartlari>(kontrol, kaynak, ozellik);
    }
}
