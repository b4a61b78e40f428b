using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenviVo.Tests
{
    /// <summary>
    /// What the tests share: a UI thread, the closing of the message windows a job opens, the
    /// licence stand-in, and a database whose settings are stored through the settings screen.
    /// </summary>
    public static class Ortam
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("BRINERIA_PG_PORT") ?? "55432";
        public const string Veritabani = "brineria_fenvivo";
        private static bool kuruldu;

        private static readonly BlockingCollection<Action> isler = new BlockingCollection<Action>();

        /// <summary>
        /// Runs the test body on the tests' one UI thread, which has the WinForms context as the
        /// program's start thread has (Mono's context posts to the thread that made it first).
        /// </summary>
        public static void Ui(Action govde)
        {
            Exception hata = null;
            using var bitti = new ManualResetEventSlim();
            isler.Add(() =>
            {
                try { govde(); } catch (Exception ex) { hata = ex; }
                bitti.Set();
            });
            bitti.Wait();
            if (hata != null) throw new Exception(hata.Message, hata);
        }

        static Ortam()
        {
            var is_ = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var iş in isler.GetConsumingEnumerable()) iş();
            }) { IsBackground = true };
            is_.SetApartmentState(ApartmentState.STA);
            is_.Start();
        }

        /// <summary>
        /// Runs the action and pumps messages until it has opened the given number of modal
        /// windows (message boxes, error forms), which are closed; returns their texts.
        /// </summary>
        public static List<string> Mesajlar(Action eylem, int beklenen = 1)
        {
            var metinler = new List<string>();
            var zamanlayici = new System.Windows.Forms.Timer { Interval = 50 };
            zamanlayici.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    metinler.Add(f is frmHataUyari h ? h.txtmesaj.Text : (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text);
                    f.Close();
                }
            };
            zamanlayici.Start();
            eylem();
            var son = DateTime.Now.AddSeconds(30);
            while (metinler.Count < beklenen && DateTime.Now < son)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            zamanlayici.Dispose();
            return metinler;
        }

        public static T Alan<T>(object nesne, string ad) => (T)nesne.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(nesne);

        public static void Cagir(object nesne, string ad) =>
            nesne.GetType().GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nesne, new object[] { nesne, EventArgs.Empty });

        public static string Kok
        {
            get
            {
                var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(d.FullName, "Brineria.sln"))) d = d.Parent;
                return d.FullName;
            }
        }

        /// <summary>
        /// Starts the licence stand-in on the port the settings name; disposing stops it.
        /// </summary>
        public static IDisposable LisansSunucusu()
        {
            var dll = Directory.GetFiles(Path.Combine(Kok, "stubs", "LisansSunucusu", "bin"), "LisansSunucusu.dll", SearchOption.AllDirectories).OrderByDescending(File.GetLastWriteTime).First();
            var p = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {new Uri(ArcYol.Site).Port}") { UseShellExecute = false, RedirectStandardOutput = true });
            p.StandardOutput.ReadLine();
            return new Durdur(p);
        }

        private sealed class Durdur : IDisposable
        {
            private readonly Process p;
            public Durdur(Process p) { this.p = p; }
            public void Dispose() { p.Kill(); p.WaitForExit(); }
        }

        /// <summary>
        /// Stores the PostgreSQL settings as a user does: typed into the settings screen and saved.
        /// Returns the screen's messages. The screen is never closed: closing it ends the program.
        /// </summary>
        public static List<string> AyarlariKaydet(string sunucu, string veritabani, string kullanici, string port, string sifre)
        {
            using var ekran = new BrineriaALFA.DBSettings();
            // The screen opens Brineria.db beside the program (Application.StartupPath), which under
            // the test host is the host's folder: here it is the data layer's, beside the tests.
            ekran.sqllitebaglan = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brineria.db") + ";Version=3;New=False;Compress=True;");
            Alan<TextBox>(ekran, "server").Text = sunucu;
            Alan<TextBox>(ekran, "dbname").Text = veritabani;
            Alan<TextBox>(ekran, "dbuser").Text = kullanici;
            Alan<TextBox>(ekran, "portname").Text = port;
            Alan<TextBox>(ekran, "dbpass").Text = sifre;
            return Mesajlar(() => Cagir(ekran, "dbsave_Click"));
        }

        /// <summary>
        /// A fresh database on the private cluster, its settings saved through the settings screen,
        /// and the program's schema and seed.
        /// </summary>
        public static void Kur()
        {
            if (kuruldu) return;
            using (var db = new SqlBaglantilari().Varsayilan($"Server=127.0.0.1;Database=postgres;Username=postgres;Port={Port};Password=postgres;"))
            {
                db.Ado.ExecuteCommand($"DROP DATABASE IF EXISTS {Veritabani} WITH (FORCE)");
                db.Ado.ExecuteCommand($"CREATE DATABASE {Veritabani}");
            }
            Ui(() => AyarlariKaydet("127.0.0.1", Veritabani, "postgres", Port, "postgres"));
            BrineriaRepo.ResetConnection();
            BrineriaRepo.InitTables();
            kuruldu = true;
        }
    }
}
