namespace FenviVo.Ortak
{
    /// <summary>
    /// A product read from a scale's TXT export: its code and its name.
    /// </summary>
    public class DosyaTxtUrun
    {
        public string Kod { get; set; }

        public string Adi { get; set; }
    }
}
