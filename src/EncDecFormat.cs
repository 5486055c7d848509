namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The values run from 0, in declaration order, so reordering them changes the numbers passed
    /// across COM.
    /// </summary>
    [Guid("CEF482F2-FB04-41B4-88A6-F1C14990F438")]
    public enum EncDecFormat
    {
        edfBase64,
        edfHex,
        edfHexAscii,
        edfHexAddr,
        edfHexAsciiAddr,
        edfHexRaw
    }
}
