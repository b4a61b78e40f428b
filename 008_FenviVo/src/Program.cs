using System;
using System.Linq;
using System.Windows.Forms;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Ekstre;

internal static class Program
{
    /// <summary>
    /// The start: splash and licence check, the connection settings, schema and seed, the session
    /// and the main window. Returns the licence check's code.
    /// </summary>
    [STAThread]
    private static int Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Only 0 goes on: any other code ends the start after the check's own message.
        int lisans = 3;
        var acilis = new WaitSplashScreen();
        acilis.Shown += async (s, e) =>
        {
            lisans = await new LicenseClient().Kontrol(0);
            acilis.Close();
        };
        Application.Run(acilis);
        if (lisans != 0)
            return lisans;

        // With no settings stored in Brineria.db the settings screen asks for them; closing it
        // ends the program.
        using (var db = new SqlBaglantilari().BaglantiSqlite())
            if (db.Queryable<TblConnection>().Count(x => x.ConnectID == "1") == 0)
            {
                Application.Run(new BrineriaALFA.DBSettings());
                return 0;
            }

        BrineriaRepo.InitTables();
        OturumAc();
        Application.Run(new FormYonetici());
        return 0;
    }

    /// <summary>
    /// The session: the first firm, its branch, till, warehouse and period, and the first user
    /// with his group's rights.
    /// </summary>
    internal static void OturumAc()
    {
        var firma = BrineriaRepo.Firma.Queryable.OrderBy(x => x.ID).First();
        var kullanici = BrineriaRepo.Kullanici.Queryable.OrderBy(x => x.ID).First();
        var genel = new GenelBilgi
        {
            Firma = firma,
            Sube = BrineriaRepo.Sube.FirstOrDefault(x => x.FirmaID == firma.ID),
            Kasa = BrineriaRepo.Kasa.FirstOrDefault(x => x.FirmaID == firma.ID),
            Depo = BrineriaRepo.Depo.FirstOrDefault(x => x.FirmaID == firma.ID),
            Donem = BrineriaRepo.Donem.FirstOrDefault(x => x.FirmaID == firma.ID),
            Kullanici = kullanici,
            Yetkiler = BrineriaRepo.YetkiDetay.ToList(x => x.YetkiGrubuId == kullanici.YetkiGrupID).ToDictionary(x => x.YetkiKodu, x => x.Onay)
        };
        YetkiKontrol.Oturum.Baslat(genel);
        GenelFormBase.Genel = genel;
    }
}
