using System.Resources;

/// <summary>
/// The program's texts (Dil.resx).
/// </summary>
public static class Dil
{
    public static readonly ResourceManager RM = new ResourceManager(typeof(Dil));
}
