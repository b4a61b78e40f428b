/*
 * Declares a one-method contract for handing a Fatura object to whatever implements it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brineria.Data;
using System.Windows.Forms;

namespace Brineria.Component.GerekliSiniflar
{
    public interface IFormHost
    {
        /// <summary>
        /// Returns nothing, so implementers report no result back to the caller.
        /// </summary>
        void Notify(Fatura fatura);
    }
}
