/*
 * Two required init-only strings, set once in the object initializer and fixed afterward.
 */
namespace Brineria.Data;

public class AramaTuruInfo
{
    public required string Ad { get; init; }
    public required string Alan { get; init; }
}
