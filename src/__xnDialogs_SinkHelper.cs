namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the toolkit's dialog events through the connection point and forwards each one to
    /// its delegate. One helper is created per subscribed handler, so only one of its delegates is
    /// ever set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __xnDialogs_SinkHelper : __xnDialogs
    {
        public __xnDialogs_WMCommandEventHandler m_WMCommandDelegate;
        public __xnDialogs_InitDialogEventHandler m_InitDialogDelegate;
        public __xnDialogs_FileChangeEventHandler m_FileChangeDelegate;
        public __xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate;
        public __xnDialogs_DialogOKEventHandler m_DialogOKDelegate;
        public __xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate;
        public __xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate;
        public int m_dwCookie;
        /// <summary>
        /// Each forwarder skips a null delegate, because this helper also receives every other
        /// dialog event, which it has no handler for.
        /// </summary>
        public void WMCommand(int a, ref int b, ref int c)
        {
            if (this.m_WMCommandDelegate != null)
            {
                this.m_WMCommandDelegate(a, ref b, ref c);
            }
        }

        public void InitDialog(int a)
        {
            if (this.m_InitDialogDelegate != null)
            {
                this.m_InitDialogDelegate(a);
            }
        }

        public void FileChange(int a)
        {
            if (this.m_FileChangeDelegate != null)
            {
                this.m_FileChangeDelegate(a);
            }
        }

        public void FolderChange(int a)
        {
            if (this.m_FolderChangeDelegate != null)
            {
                this.m_FolderChangeDelegate(a);
            }
        }

        /// <summary>
        /// Because a is passed by reference, whatever the handler writes to it is returned to the
        /// toolkit.
        /// </summary>
        public void DialogOK(ref bool a)
        {
            if (this.m_DialogOKDelegate != null)
            {
                this.m_DialogOKDelegate(ref a);
            }
        }

        public void TypeChange(int a)
        {
            if (this.m_TypeChangeDelegate != null)
            {
                this.m_TypeChangeDelegate(a);
            }
        }

        public void DialogClose()
        {
            if (this.m_DialogCloseDelegate != null)
            {
                this.m_DialogCloseDelegate();
            }
        }

        /// <summary>
        /// The cookie stays 0 until Advise returns one, and the event provider fills in the
        /// delegate after that.
        /// </summary>
        internal __xnDialogs_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_WMCommandDelegate = null;
            this.m_InitDialogDelegate = null;
            this.m_FileChangeDelegate = null;
            this.m_FolderChangeDelegate = null;
            this.m_DialogOKDelegate = null;
            this.m_TypeChangeDelegate = null;
            this.m_DialogCloseDelegate = null;
        }
    }
}
