/*
 * Makes F4 in the editor act as a click on its first button, running whatever that button's
 * handler does.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brineria.Component;

public class MyRepositoryItemButtonEdit : RepositoryItemButtonEdit
{
	public MyRepositoryItemButtonEdit()
	{
		KeyDown += MyRepositoryItemButtonEdit_KeyDown;
	}

	private void MyRepositoryItemButtonEdit_KeyDown(object? sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F4)
		{
			base.Buttons[0].PerformClick();
		}
	}
}
