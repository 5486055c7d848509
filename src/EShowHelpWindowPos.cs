namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// MAXIMIZE and SHOWMAXIMIZED are both 3, so the two names cannot be told apart after
    /// conversion.
    /// </summary>
    [Guid("8A59149B-6011-4FF0-A138-803B1DB5BDB8")]
    public enum EShowHelpWindowPos
    {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_MINIMIZE = 6,
        SW_SHOW = 5,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOWNORMAL = 1
    }
}
