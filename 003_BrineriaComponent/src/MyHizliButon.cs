/*
 * Shows a clickable card: a stretched picture on the left, a wrapped title on the right and a
 * price strip beneath the title, laid out in a two-column, two-row TablePanel. The columns split
 * 60/40, and the second row is a fixed 25 px while the first takes the rest. The public properties
 * read and write the inner editors directly. panelResimGorunsunmu rebuilds the table cells so that
 * the text can use the full width when the picture is hidden, and clicks on inner controls are
 * re-raised as the card's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;

namespace Brineria.Component;

public class MyHizliButon : UserControl
{
	private PictureEdit pictureEdit1;

	private TablePanel tablePanel1;

	private LabelControl labelControl2;

	private LabelControl labelControlBaslik;

	/// <summary>
	/// The getter returns this field rather than pictureEdit1.Visible, which in WinForms also reads
	/// false while any parent is hidden.
	/// </summary>
	private bool _panelResimGorunsunmu = true;

	public MyHizliButon()
	{
		InitializeComponent();
		// Double buffering, with all painting done in WM_PAINT, avoids flicker when the card
		// redraws, and FixedSingle gives each card a border.
		SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, value: true);
		BorderStyle = BorderStyle.FixedSingle;
		// Only the TablePanel sits directly on the control, so walking two levels reaches the
		// picture and both labels; controls added after construction are not hooked.
		foreach (Control control in base.Controls)
		{
			control.Click += AltKontrol_Click;
			foreach (Control control2 in control.Controls)
			{
				control2.Click += AltKontrol_Click;
			}
		}
	}

	private void AltKontrol_Click(object? sender, EventArgs? e)
	{
		OnClick(e);
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Category("Görsel")]
	[Description("Resim ayarları")]
	public Image panelResim
	{
		get
		{
			return pictureEdit1.Image;
		}
		set
		{
			pictureEdit1.Image = value;
		}
	}

	[Category("Kart")]
	[Description("Alt açıklama metni")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public string panelAciklama
	{
		get
		{
			return labelControlBaslik.Text;
		}
		set
		{
			labelControlBaslik.Text = value;
		}
	}

	[Category("Kart")]
	[Description("Fiyar metni")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public string panelFiyatTutari
	{
		get
		{
			return labelControl2.Text;
		}
		set
		{
			labelControl2.Text = value;
		}
	}

	[Category("Kart")]
	[Description("Fiyat Paneli Göster")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public bool panelFiyatGorunsunmu
	{
		get
		{
			return labelControl2.Visible;
		}
		set
		{
			labelControl2.Visible = value;
		}
	}

	[Category("Kart")]
	[Description("Resim Göster")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public bool panelResimGorunsunmu
	{
		get
		{
			return _panelResimGorunsunmu;
		}
		set
		{
			_panelResimGorunsunmu = value;
			pictureEdit1.Visible = value;
			// Clearing and re-adding moves the same control instances, so their Click handlers
			// stay attached. With the picture, it sits in column 0 across both rows, the title in
			// column 1 row 0 and the price in column 1 row 1. Without it, the picture is left out
			// of the table and both labels span the two columns.
			tablePanel1.Controls.Clear();
			if (value)
			{
				SetPanel(pictureEdit1, 0, 0, 1, 2);
				SetPanel(labelControlBaslik, 1, 0, 1, 1);
				SetPanel(labelControl2, 1, 1, 1, 1);
			}
			else
			{
				SetPanel(labelControlBaslik, 0, 0, 2, 1);
				SetPanel(labelControl2, 0, 1, 2, 1);
			}
		}
	}

	private void SetPanel(Control control, int column, int row, int columnspan, int rowspan)
	{
		tablePanel1.Controls.Add(control);
		tablePanel1.SetColumn(control, column);
		tablePanel1.SetRow(control, row);
		tablePanel1.SetColumnSpan(control, columnspan);
		tablePanel1.SetRowSpan(control, rowspan);
	}

	private void InitializeComponent()
	{
		labelControlBaslik = new DevExpress.XtraEditors.LabelControl();
		pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
		tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
		labelControl2 = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
		tablePanel1.SuspendLayout();
		SuspendLayout();
		labelControlBaslik.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
		labelControlBaslik.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
		labelControlBaslik.Appearance.Options.UseFont = true;
		labelControlBaslik.Appearance.Options.UseForeColor = true;
		labelControlBaslik.Appearance.Options.UseTextOptions = true;
		labelControlBaslik.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		labelControlBaslik.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		labelControlBaslik.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		labelControlBaslik.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		tablePanel1.SetColumn(labelControlBaslik, 1);
		labelControlBaslik.Dock = System.Windows.Forms.DockStyle.Fill;
		labelControlBaslik.Location = new System.Drawing.Point(251, 1);
		labelControlBaslik.Margin = new System.Windows.Forms.Padding(0);
		labelControlBaslik.Name = "labelControlBaslik";
		tablePanel1.SetRow(labelControlBaslik, 0);
		labelControlBaslik.Size = new System.Drawing.Size(167, 293);
		labelControlBaslik.TabIndex = 0;
		labelControlBaslik.Text = "Ürün Tanımı";
		labelControlBaslik.UseMnemonic = false;
		tablePanel1.SetColumn(pictureEdit1, 0);
		pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
		pictureEdit1.Location = new System.Drawing.Point(3, 3);
		pictureEdit1.Name = "pictureEdit1";
		pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
		pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
		pictureEdit1.Properties.ShowMenu = false;
		pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
		tablePanel1.SetRow(pictureEdit1, 0);
		tablePanel1.SetRowSpan(pictureEdit1, 2);
		pictureEdit1.Size = new System.Drawing.Size(246, 314);
		pictureEdit1.TabIndex = 1;
		tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[2]
		{
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 60f),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40f)
		});
		tablePanel1.Controls.Add(pictureEdit1);
		tablePanel1.Controls.Add(labelControl2);
		tablePanel1.Controls.Add(labelControlBaslik);
		tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		tablePanel1.Location = new System.Drawing.Point(0, 0);
		tablePanel1.Name = "tablePanel1";
		tablePanel1.Padding = new System.Windows.Forms.Padding(1);
		tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[2]
		{
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 111f),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25f)
		});
		tablePanel1.Size = new System.Drawing.Size(419, 320);
		tablePanel1.TabIndex = 3;
		tablePanel1.UseSkinIndents = true;
		labelControl2.Appearance.BackColor = System.Drawing.Color.Black;
		labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
		labelControl2.Appearance.ForeColor = System.Drawing.Color.Snow;
		labelControl2.Appearance.Options.UseBackColor = true;
		labelControl2.Appearance.Options.UseFont = true;
		labelControl2.Appearance.Options.UseForeColor = true;
		labelControl2.Appearance.Options.UseTextOptions = true;
		labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
		tablePanel1.SetColumn(labelControl2, 1);
		labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
		labelControl2.Location = new System.Drawing.Point(251, 294);
		labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 2);
		labelControl2.Name = "labelControl2";
		tablePanel1.SetRow(labelControl2, 1);
		labelControl2.Size = new System.Drawing.Size(165, 23);
		labelControl2.TabIndex = 1;
		labelControl2.Text = "999.999 TL";
		Controls.Add(tablePanel1);
		base.Name = "MyHizliButon";
		base.Size = new System.Drawing.Size(419, 320);
		((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
		tablePanel1.ResumeLayout(false);
		tablePanel1.PerformLayout();
		ResumeLayout(false);
	}
}
