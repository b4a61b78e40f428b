/*
 * Sets up a bare lookup editor with no header, footer or null text, and resizes its drop-down to
 * the data each time the data source changes.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Brineria.Component;

public class MyLookUpEdit : LookUpEdit
{
	public MyLookUpEdit()
	{
		Properties.NullText = null;
		Properties.ShowFooter = false;
		Properties.ShowHeader = false;
		Properties.AutoHeight = false;
		Properties.PopupResizeMode = ResizeMode.Default;
		Properties.PopupFormMinSize = new System.Drawing.Size(0, 0);
		Properties.DataSourceChanged += MyLookUpEdit_DataSourceChanged;
	}

	private void MyLookUpEdit_DataSourceChanged(object? sender, EventArgs e)
	{
		try
		{
			// The column list is rebuilt only here, so it shows whatever DisplayMember is set at
			// the moment the data source changes.
			if (!string.IsNullOrEmpty(Properties.DisplayMember))
			{
				Properties.Columns.Clear();
				Properties.Columns.Add(new LookUpColumnInfo(Properties.DisplayMember));
			}
			int itemCount = 0;
			if (Properties.DataSource is System.Collections.IList list)
			{
				itemCount = list.Count;
			}
			else if (Properties.DataSource is System.Collections.IEnumerable enumerable)
			{
				foreach (object item in enumerable)
				{
					itemCount++;
				}
			}
			// Clamps the row count to 1..7: no items gives 1, 3 give 3, 20 give 7; any exception
			// while counting falls back to 1.
			Properties.DropDownRows = Math.Min(Math.Max(itemCount, 1), 7);
		}
		catch
		{
			Properties.DropDownRows = 1;
		}
	}
}
