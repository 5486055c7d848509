namespace WelraVan.Example
{
    using System;
    using WelraVan.Stubs;

    /// <summary>
    /// Subscribes to a dialog's and a timer's events through the stand-in toolkit objects, raises a
    /// few of them, and prints what the handlers saw and what came back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ToolkitObject dialog = new ToolkitObject(typeof(__xnDialogs));
            __xnDialogs_Event dialogEvents = dialog.As<__xnDialogs_Event>();
            dialogEvents.InitDialog += hDlg => Console.WriteLine($"InitDialog: dialog {hDlg}");
            dialogEvents.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
            {
                Console.WriteLine($"WMCommand: dialog {hDlg}, wParam {wParam}, lParam {lParam}");
                wParam = 0;
            };
            dialogEvents.DialogOK += (ref bool bCancel) =>
            {
                Console.WriteLine($"DialogOK: bCancel {bCancel}, cancelling");
                bCancel = true;
            };

            dialog.Raise(2, 1001);
            object[] command = { 1001, 42, 7 };
            dialog.Raise(1, command);
            Console.WriteLine($"WMCommand returned wParam {command[1]}, lParam {command[2]}");
            object[] ok = { false };
            dialog.Raise(5, ok);
            Console.WriteLine($"DialogOK returned bCancel {ok[0]}");

            ToolkitObject timer = new ToolkitObject(typeof(__xnTimer));
            int ticks = 0;
            timer.As<__xnTimer_Event>().OnTimer += () => Console.WriteLine($"OnTimer: tick {++ticks}");
            timer.Raise(1);
            timer.Raise(1);
        }
    }
}
