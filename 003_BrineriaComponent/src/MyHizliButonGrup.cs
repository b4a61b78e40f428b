/*
 * Shows a simpler clickable tile: a stretched picture docked to fill, with a caption label docked
 * to the top. panelResim sets the image and panelAciklama the caption text. panelResimGorunsunmu
 * switches the caption between a top strip and a full-size label, and clicks on the picture or
 * caption are re-raised as the tile's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Brineria.Component;

public class MyHizliButonGrup : UserControl
{
	private PictureEdit pictureEdit1;

	private LabelControl lblButonAdi;

	private bool _panelResimGorunsunmu = true;

	public MyHizliButonGrup()
	{
		InitializeComponent();
		SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, value: true);
		BorderStyle = BorderStyle.FixedSingle;
		// Handlers are attached once, to the direct children and their children, at construction.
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
			return lblButonAdi.Text;
		}
		set
		{
			lblButonAdi.Text = value;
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
			// When hidden, the caption fills the whole tile at a fixed size. When shown, it is
			// docked to the top with vertical autosize, so its height follows the wrapped text.
			if (!value)
			{
				lblButonAdi.Dock = DockStyle.Fill;
				lblButonAdi.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
				lblButonAdi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			}
			else
			{
				lblButonAdi.Dock = DockStyle.Top;
				lblButonAdi.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
				lblButonAdi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			}
		}
	}

	private void InitializeComponent()
	{
		lblButonAdi = new DevExpress.XtraEditors.LabelControl();
		pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
		((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
		SuspendLayout();
		lblButonAdi.Appearance.BackColor = System.Drawing.Color.LightSlateGray;
		lblButonAdi.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
		lblButonAdi.Appearance.ForeColor = System.Drawing.Color.White;
		lblButonAdi.Appearance.Options.UseBackColor = true;
		lblButonAdi.Appearance.Options.UseFont = true;
		lblButonAdi.Appearance.Options.UseForeColor = true;
		lblButonAdi.Appearance.Options.UseTextOptions = true;
		lblButonAdi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		lblButonAdi.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
		lblButonAdi.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		lblButonAdi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		lblButonAdi.Dock = System.Windows.Forms.DockStyle.Top;
		lblButonAdi.Location = new System.Drawing.Point(0, 146);
		lblButonAdi.Margin = new System.Windows.Forms.Padding(0);
		lblButonAdi.Name = "labelControlBaslik";
		lblButonAdi.Size = new System.Drawing.Size(248, 25);
		lblButonAdi.TabIndex = 0;
		lblButonAdi.Text = "Ürün Tanımı";
		pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
		pictureEdit1.Location = new System.Drawing.Point(0, 0);
		pictureEdit1.Name = "pictureEdit1";
		pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
		pictureEdit1.Properties.ShowMenu = false;
		pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
		pictureEdit1.Size = new System.Drawing.Size(248, 146);
		pictureEdit1.TabIndex = 1;
		Controls.Add(pictureEdit1);
		Controls.Add(lblButonAdi);
		base.Name = "HizliButon";
		base.Size = new System.Drawing.Size(248, 171);
		((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
		ResumeLayout(false);
	}
}
