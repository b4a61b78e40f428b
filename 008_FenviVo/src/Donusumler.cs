using System;
using System.Globalization;

/// <summary>
/// The conversions the screens and the register senders call on numbers and texts.
/// </summary>
public static class Donusumler
{
    private static readonly CultureInfo Tr = new CultureInfo("tr-TR");

    /// <summary>
    /// Upper case by Turkish rules (i → İ), so "Finansal Devir Fişi" and "FİNANSAL DEVİR FİŞİ" meet.
    /// </summary>
    public static string ToBuyuk(this string metin) => metin?.ToUpper(Tr);

    public static int ToInt32(this decimal sayi) => Convert.ToInt32(sayi);

    public static int ToInt32(this string metin) => Convert.ToInt32(metin);

    public static double ToDouble(this decimal sayi, int basamak) => Math.Round((double)sayi, basamak, MidpointRounding.AwayFromZero);
}
