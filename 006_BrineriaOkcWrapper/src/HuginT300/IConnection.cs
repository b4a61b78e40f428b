/*
 * Defines the device connection contract: open, close, reconnect, an open-state flag, FPU timeout,
 * buffer size and an object accessor.
 */
namespace Brineria.OkcWrapper.HuginT300
{
    /// <summary>
    /// ÖKC BAĞLANTI ARAYÜZÜ
    /// </summary>
    public interface IConnection
    {
        void ReConnect();
        void Open();
        bool IsOpen { get; }
        void Close();
        int FPUTimeout { get; set; }
        object ToObject();
        int BufferSize { get; set; }
    }
}
