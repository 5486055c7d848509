namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The implicit values 0 to 2 follow declaration order, so keep that order.
    /// </summary>
    [Guid("A6947DD8-7FCB-446F-9FFC-2730278AE4F5")]
    public enum EncodeFolding
    {
        efCrLf,
        efLf,
        efNoFolding
    }
}
