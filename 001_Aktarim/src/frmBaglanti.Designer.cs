using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Aktarim
{
    partial class frmBaglanti
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBaglanti));
            this.grpKonuBaglanti = new DevExpress.XtraEditors.GroupControl();
            this.btnTest_KCon = new DevExpress.XtraEditors.SimpleButton();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.txtSifre = new DevExpress.XtraEditors.TextEdit();
            this.lblSifre = new DevExpress.XtraEditors.LabelControl();
            this.txtKullanici = new DevExpress.XtraEditors.TextEdit();
            this.lblKullanici = new DevExpress.XtraEditors.LabelControl();
            this.txtVeritabani = new DevExpress.XtraEditors.TextEdit();
            this.lblVeritabani = new DevExpress.XtraEditors.LabelControl();
            this.grpOperBaglanti = new DevExpress.XtraEditors.GroupControl();
            this.btnTest_OCon = new DevExpress.XtraEditors.SimpleButton();
            this.txtPort_Oper = new DevExpress.XtraEditors.TextEdit();
            this.lblPort_Oper = new DevExpress.XtraEditors.LabelControl();
            this.txtSifre_Oper = new DevExpress.XtraEditors.TextEdit();
            this.lblSifre_Oper = new DevExpress.XtraEditors.LabelControl();
            this.txtKullanici_Oper = new DevExpress.XtraEditors.TextEdit();
            this.lblKullanici_Oper = new DevExpress.XtraEditors.LabelControl();
            this.txtVeritabani_Oper = new DevExpress.XtraEditors.TextEdit();
            this.lblVeritabani_Oper = new DevExpress.XtraEditors.LabelControl();
            this.btnKayitEt = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpKonuBaglanti)).BeginInit();
            this.grpKonuBaglanti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKullanici.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeritabani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOperBaglanti)).BeginInit();
            this.grpOperBaglanti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort_Oper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifre_Oper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKullanici_Oper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeritabani_Oper.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpKonuBaglanti
            // 
            this.grpKonuBaglanti.Controls.Add(this.btnTest_KCon);
            this.grpKonuBaglanti.Controls.Add(this.txtPort);
            this.grpKonuBaglanti.Controls.Add(this.lblPort);
            this.grpKonuBaglanti.Controls.Add(this.txtSifre);
            this.grpKonuBaglanti.Controls.Add(this.lblSifre);
            this.grpKonuBaglanti.Controls.Add(this.txtKullanici);
            this.grpKonuBaglanti.Controls.Add(this.lblKullanici);
            this.grpKonuBaglanti.Controls.Add(this.txtVeritabani);
            this.grpKonuBaglanti.Controls.Add(this.lblVeritabani);
            this.grpKonuBaglanti.Location = new System.Drawing.Point(12, 12);
            this.grpKonuBaglanti.Name = "grpKonuYoneticiBaglanti";
            this.grpKonuBaglanti.Size = new System.Drawing.Size(274, 202);
            this.grpKonuBaglanti.TabIndex = 1;
            this.grpKonuBaglanti.Text = "Konu SQL Veritabanı";
            // 
            // btnTest_KCon
            // 
            this.btnTest_KCon.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTest_KCon.ImageOptions.Image")));
            this.btnTest_KCon.Location = new System.Drawing.Point(169, 144);
            this.btnTest_KCon.Name = "btnTest_KCon";
            this.btnTest_KCon.Size = new System.Drawing.Size(91, 44);
            this.btnTest_KCon.TabIndex = 8;
            this.btnTest_KCon.Text = "Test Et";
            this.btnTest_KCon.Click += new System.EventHandler(btnTest_KCon_Click);
            // 
            // txtPort
            // 
            this.txtPort.EditValue = "1433";
            this.txtPort.Location = new System.Drawing.Point(83, 118);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(177, 20);
            this.txtPort.TabIndex = 7;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(16, 121);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(55, 13);
            this.lblPort.TabIndex = 6;
            this.lblPort.Text = "Sunucu Port";
            // 
            // txtSifre
            // 
            this.txtSifre.EditValue = "";
            this.txtSifre.Location = new System.Drawing.Point(83, 92);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.Properties.UseSystemPasswordChar = true;
            this.txtSifre.Size = new System.Drawing.Size(177, 20);
            this.txtSifre.TabIndex = 5;
            // 
            // lblSifre
            // 
            this.lblSifre.Location = new System.Drawing.Point(16, 95);
            this.lblSifre.Name = "lblSifre";
            this.lblSifre.Size = new System.Drawing.Size(29, 13);
            this.lblSifre.TabIndex = 4;
            this.lblSifre.Text = "Şifresi";
            // 
            // txtKullanici
            // 
            this.txtKullanici.EditValue = "sa";
            this.txtKullanici.Location = new System.Drawing.Point(83, 66);
            this.txtKullanici.Name = "txtKullanici";
            this.txtKullanici.Size = new System.Drawing.Size(177, 20);
            this.txtKullanici.TabIndex = 3;
            // 
            // lblKullanici
            // 
            this.lblKullanici.Location = new System.Drawing.Point(16, 69);
            this.lblKullanici.Name = "lblKullanici";
            this.lblKullanici.Size = new System.Drawing.Size(44, 13);
            this.lblKullanici.TabIndex = 2;
            this.lblKullanici.Text = "Kullanıcı";
            // 
            // txtVeritabani
            // 
            this.txtVeritabani.EditValue = "ICYONETIM";
            this.txtVeritabani.Location = new System.Drawing.Point(83, 40);
            this.txtVeritabani.Name = "txtVeritabani";
            this.txtVeritabani.Size = new System.Drawing.Size(177, 20);
            this.txtVeritabani.TabIndex = 1;
            // 
            // lblVeritabani
            // 
            this.lblVeritabani.Location = new System.Drawing.Point(16, 43);
            this.lblVeritabani.Name = "lblVeritabani";
            this.lblVeritabani.Size = new System.Drawing.Size(42, 13);
            this.lblVeritabani.TabIndex = 0;
            this.lblVeritabani.Text = "Veritabanı";
            // 
            // grpOperBaglanti
            // 
            this.grpOperBaglanti.Controls.Add(this.btnTest_OCon);
            this.grpOperBaglanti.Controls.Add(this.txtPort_Oper);
            this.grpOperBaglanti.Controls.Add(this.lblPort_Oper);
            this.grpOperBaglanti.Controls.Add(this.txtSifre_Oper);
            this.grpOperBaglanti.Controls.Add(this.lblSifre_Oper);
            this.grpOperBaglanti.Controls.Add(this.txtKullanici_Oper);
            this.grpOperBaglanti.Controls.Add(this.lblKullanici_Oper);
            this.grpOperBaglanti.Controls.Add(this.txtVeritabani_Oper);
            this.grpOperBaglanti.Controls.Add(this.lblVeritabani_Oper);
            this.grpOperBaglanti.Location = new System.Drawing.Point(292, 12);
            this.grpOperBaglanti.Name = "grpOperBaglanti";
            this.grpOperBaglanti.Size = new System.Drawing.Size(274, 202);
            this.grpOperBaglanti.TabIndex = 2;
            this.grpOperBaglanti.Text = "Operasyon SQL Veritabanı";
            // 
            // btnTest_OCon
            // 
            this.btnTest_OCon.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTest_OCon.ImageOptions.Image")));
            this.btnTest_OCon.Location = new System.Drawing.Point(169, 144);
            this.btnTest_OCon.Name = "btnTest_OCon";
            this.btnTest_OCon.Size = new System.Drawing.Size(91, 44);
            this.btnTest_OCon.TabIndex = 8;
            this.btnTest_OCon.Text = "Test Et";
            this.btnTest_OCon.Click += new System.EventHandler(btnTest_OCon_Click);
            // 
            // txtPort_Oper
            // 
            this.txtPort_Oper.EditValue = "5433";
            this.txtPort_Oper.Location = new System.Drawing.Point(83, 118);
            this.txtPort_Oper.Name = "txtPort_Oper";
            this.txtPort_Oper.Size = new System.Drawing.Size(177, 20);
            this.txtPort_Oper.TabIndex = 7;
            // 
            // lblPort_Oper
            // 
            this.lblPort_Oper.Location = new System.Drawing.Point(16, 121);
            this.lblPort_Oper.Name = "lblPort_Oper";
            this.lblPort_Oper.Size = new System.Drawing.Size(55, 13);
            this.lblPort_Oper.TabIndex = 6;
            this.lblPort_Oper.Text = "Sunucu Port";
            // 
            // txtSifre_Oper
            // 
            this.txtSifre_Oper.EditValue = "";
            this.txtSifre_Oper.Location = new System.Drawing.Point(83, 92);
            this.txtSifre_Oper.Name = "txtSifre_Oper";
            this.txtSifre_Oper.Properties.UseSystemPasswordChar = true;
            this.txtSifre_Oper.Size = new System.Drawing.Size(177, 20);
            this.txtSifre_Oper.TabIndex = 5;
            // 
            // lblSifre_Oper
            // 
            this.lblSifre_Oper.Location = new System.Drawing.Point(16, 95);
            this.lblSifre_Oper.Name = "lblSifre_Oper";
            this.lblSifre_Oper.Size = new System.Drawing.Size(29, 13);
            this.lblSifre_Oper.TabIndex = 4;
            this.lblSifre_Oper.Text = "Şifresi";
            // 
            // txtKullanici_Oper
            // 
            this.txtKullanici_Oper.EditValue = "postgres";
            this.txtKullanici_Oper.Location = new System.Drawing.Point(83, 66);
            this.txtKullanici_Oper.Name = "txtKullanici_Oper";
            this.txtKullanici_Oper.Size = new System.Drawing.Size(177, 20);
            this.txtKullanici_Oper.TabIndex = 3;
            // 
            // lblKullanici_Oper
            // 
            this.lblKullanici_Oper.Location = new System.Drawing.Point(16, 69);
            this.lblKullanici_Oper.Name = "lblKullanici_Oper";
            this.lblKullanici_Oper.Size = new System.Drawing.Size(44, 13);
            this.lblKullanici_Oper.TabIndex = 2;
            this.lblKullanici_Oper.Text = "Kullanıcı";
            // 
            // txtVeritabani_Oper
            // 
            this.txtVeritabani_Oper.EditValue = "REPL_DB01";
            this.txtVeritabani_Oper.Location = new System.Drawing.Point(83, 40);
            this.txtVeritabani_Oper.Name = "txtVeritabani_Oper";
            this.txtVeritabani_Oper.Size = new System.Drawing.Size(177, 20);
            this.txtVeritabani_Oper.TabIndex = 1;
            // 
            // lblVeritabani_Oper
            // 
            this.lblVeritabani_Oper.Location = new System.Drawing.Point(16, 43);
            this.lblVeritabani_Oper.Name = "lblVeritabani_Oper";
            this.lblVeritabani_Oper.Size = new System.Drawing.Size(42, 13);
            this.lblVeritabani_Oper.TabIndex = 0;
            this.lblVeritabani_Oper.Text = "Veritabanı";
            // 
            // btnKayitEt
            // 
            this.btnKayitEt.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnKayitEt.Appearance.Options.UseFont = true;
            this.btnKayitEt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnKayitEt.ImageOptions.Image")));
            this.btnKayitEt.Location = new System.Drawing.Point(404, 220);
            this.btnKayitEt.Name = "btnKayitEt";
            this.btnKayitEt.Size = new System.Drawing.Size(162, 45);
            this.btnKayitEt.TabIndex = 10;
            this.btnKayitEt.Text = "KAYDET";
            this.btnKayitEt.Click += new System.EventHandler(btnKayitEt_Click);
            // 
            // frmBaglanti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 273);
            this.Controls.Add(this.btnKayitEt);
            this.Controls.Add(this.grpOperBaglanti);
            this.Controls.Add(this.grpKonuBaglanti);
            this.Name = "frmBaglanti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Veritabanı Ayarları";
            this.Shown += new System.EventHandler(frmBaglanti_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grpKonuBaglanti)).EndInit();
            this.grpKonuBaglanti.ResumeLayout(false);
            this.grpKonuBaglanti.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKullanici.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeritabani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOperBaglanti)).EndInit();
            this.grpOperBaglanti.ResumeLayout(false);
            this.grpOperBaglanti.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort_Oper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSifre_Oper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKullanici_Oper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeritabani_Oper.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl grpKonuBaglanti;
        private DevExpress.XtraEditors.SimpleButton btnTest_KCon;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraEditors.LabelControl lblPort;
        private DevExpress.XtraEditors.TextEdit txtSifre;
        private DevExpress.XtraEditors.LabelControl lblSifre;
        private DevExpress.XtraEditors.TextEdit txtKullanici;
        private DevExpress.XtraEditors.LabelControl lblKullanici;
        private DevExpress.XtraEditors.TextEdit txtVeritabani;
        private DevExpress.XtraEditors.LabelControl lblVeritabani;
        private DevExpress.XtraEditors.GroupControl grpOperBaglanti;
        private DevExpress.XtraEditors.SimpleButton btnTest_OCon;
        private DevExpress.XtraEditors.TextEdit txtPort_Oper;
        private DevExpress.XtraEditors.LabelControl lblPort_Oper;
        private DevExpress.XtraEditors.TextEdit txtSifre_Oper;
        private DevExpress.XtraEditors.LabelControl lblSifre_Oper;
        private DevExpress.XtraEditors.TextEdit txtKullanici_Oper;
        private DevExpress.XtraEditors.LabelControl lblKullanici_Oper;
        private DevExpress.XtraEditors.TextEdit txtVeritabani_Oper;
        private DevExpress.XtraEditors.LabelControl lblVeritabani_Oper;
        private DevExpress.XtraEditors.SimpleButton btnKayitEt;
    }
}
