/*
 * Sets up NLog once, in a static constructor that runs before the first use of any member. Thin
 * wrappers write Info messages, or Error entries carrying the exception, a source label, and the
 * machine and user names. Entries pass through a bounded async queue into a file, so Stop must be
 * called at shutdown for queued entries to reach the file.
 */
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Targets.Wrappers;
using System.Text;

namespace Brineria.Data
{
    public static class Logtutma
    {
        private static readonly Logger _logger;

        static Logtutma()
        {
            var config = new LoggingConfiguration();

            // Buffer target - asenkron yazma için
            var asyncBufferTarget = new AsyncTargetWrapper
            {
                Name = o.dw(-994013026),
                QueueLimit = 10000,
                OverflowAction = AsyncTargetWrapperOverflowAction.Block
            };

            // Logları düz dosyaya yaz
            var fileTarget = new FileTarget
            {
                Name = o.dw(-994013042),
                FileName = o.dw(-994013053),
                Layout = o.dw(-994013104),
                KeepFileOpen = true,
                CreateDirs = true,
                AutoFlush = true,
                Encoding = Encoding.UTF8
            };

            // Only the wrapper is registered, so the file is reached solely through its queue;
            // when 10000 entries are waiting, Block makes logging calls wait rather than drop
            // entries.
            asyncBufferTarget.WrappedTarget = fileTarget;
            config.AddTarget(asyncBufferTarget);

            // Only levels Info through Fatal pass, so Debug and Trace calls are discarded.
            config.AddRule(LogLevel.Info, LogLevel.Fatal, asyncBufferTarget, o.dw(-994013171));

            // Assigning this replaces any NLog configuration already active in the process.
            LogManager.Configuration = config;
            _logger = LogManager.GetCurrentClassLogger();
        }

        // Basit string log mesajı
        public static void Log(string message)
        {
            _logger.Info(message);
        }

        // Environment + Stack Trace bilgisi
        public static void Log(Exception ex, string kaynak = "")
        {
            var envInfo = o.dw(-994013179)+Environment.MachineName + o.dw(-994013129) +o.dw(-994013139)+ Environment.UserName;
            _logger.Error(ex, o.dw(-994012718) + kaynak + o.dw(-994013129) + envInfo);
        }

        // Uygulama kapanmadan önce log yazıcıyı kapat
        public static void Stop()
        {
            // Flushes the async queue and closes the kept-open file; later Log calls are not
            // guaranteed to be written.
            LogManager.Shutdown();
        }
    }
}
