/*
 * Makes a button show its assigned PopupMenu directly under itself when clicked, or above itself
 * when there is not enough room below on the current screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Brineria.Component;

public class MySimpleButtonDropDown : SimpleButton
{
	private PopupMenu menu;

	public PopupMenu MyMenu
	{
		get
		{
			return menu;
		}
		set
		{
			menu = value;
		}
	}

	public MySimpleButtonDropDown()
	{
		base.Click += MySimpleButtonDropDown_Click;
	}

	private void MySimpleButtonDropDown_Click(object? sender, EventArgs? e)
	{
		if (MyMenu == null)
		{
			return;
		}
		Screen screen = Screen.FromControl(this);
		// Height is estimated at 24 px per item link. For example, 5 items give 120 px; if the
		// button's bottom is at screen y 1000 and the working area ends at 1040, then 1120 exceeds
		// it and the menu opens 120 px above the button's top.
		int menuHeight = MyMenu.ItemLinks.Count * 24;
		Point point = PointToScreen(new Point(0, Height));
		Point location;
		if (point.Y + menuHeight > screen.WorkingArea.Bottom)
		{
			location = PointToScreen(new Point(0, -menuHeight));
		}
		else
		{
			location = point;
		}
		MyMenu.ShowPopup(location);
	}
}
