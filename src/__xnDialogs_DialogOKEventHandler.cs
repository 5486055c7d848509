namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The by-ref flag returns the handler's cancel decision to the toolkit.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_DialogOKEventHandler([In, Out] ref bool bCancel);
}
