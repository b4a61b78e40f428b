using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Data;

public sealed partial class NoteEditorForm
{
    private Notlar not;

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.textBox = new RichTextBox { Dock = DockStyle.Fill, MaxLength = 255 };
        this.bottomPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
        this.closeButton = new SimpleButton { Text = "Kaydet ve Kapat", Dock = DockStyle.Right, Width = 130 };
        this.closeButton.Click += (s, e) => Close();
        this.bottomPanel.Controls.Add(this.closeButton);
        this.ClientSize = new Size(500, 360);
        this.Controls.Add(this.textBox);
        this.Controls.Add(this.bottomPanel);
        this.Name = "NoteEditorForm";
        this.Text = "Notlar";
        this.FormClosed += (s, e) => SaveText();
    }

    /// <summary>
    /// The user's note for the firm.
    /// </summary>
    private void LoadText()
    {
        not = BrineriaRepo.Notlar.FirstOrDefault(n => n.KullaniciID == Genel.Kullanici.ID && n.FirmaID == Genel.Firma.ID)
            ?? new Notlar { KullaniciID = Genel.Kullanici.ID, FirmaID = Genel.Firma.ID, Durum = 1 };
        textBox.Text = not.AlinanNot;
    }

    /// <summary>
    /// Stores the text as the user's note when the editor closes.
    /// </summary>
    private void SaveText()
    {
        not.AlinanNot = textBox.Text;
        if (not.ID == 0)
            not.ID = BrineriaRepo.Notlar.Insert(not);
        else
            BrineriaRepo.Notlar.Update(not, n => n.ID == not.ID);
    }
}
