namespace Brineria.Servis.Model;

/// <summary>
/// A line of BelgeDTO. No endpoint takes a BelgeDTO yet, so nothing reads a line's fields.
/// </summary>
public class BelgeDetayDTO
{
}
