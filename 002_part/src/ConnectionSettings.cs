/// <summary>
/// Device connection settings; ApplicationNo defaults to 1.
/// </summary>
public sealed class ConnectionSettings
{
    public uint ApplicationNo { get; set; } = 1;
    public string CihazSicilNo { get; set; } = string.Empty;
    public string TcpIp { get; set; } = string.Empty;
    public ushort Port { get; set; }
    public uint Timeout { get; set; }
}
