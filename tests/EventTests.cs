namespace WelraVan.Tests
{
    using System;
    using System.Collections.Generic;
    using WelraVan.Stubs;
    using Xunit;

    /// <summary>
    /// Subscribes through the event interfaces on a stand-in toolkit object and raises by DispId, as
    /// the toolkit does. No test removes a provider's last handler: its release runs only on Windows.
    /// </summary>
    public class EventTests
    {
        [Fact]
        public void EachDialogDispIdReachesOnlyItsOwnHandler()
        {
            ToolkitObject toolkit = new ToolkitObject(typeof(__xnDialogs));
            __xnDialogs_Event dialogs = toolkit.As<__xnDialogs_Event>();
            List<string> seen = new List<string>();
            dialogs.WMCommand += (int hDlg, ref int wParam, ref int lParam) => seen.Add($"WMCommand {hDlg} {wParam} {lParam}");
            dialogs.InitDialog += hDlg => seen.Add($"InitDialog {hDlg}");
            dialogs.FileChange += hDlg => seen.Add($"FileChange {hDlg}");
            dialogs.FolderChange += hDlg => seen.Add($"FolderChange {hDlg}");
            dialogs.DialogOK += (ref bool bCancel) => seen.Add($"DialogOK {bCancel}");
            dialogs.TypeChange += hDlg => seen.Add($"TypeChange {hDlg}");
            dialogs.DialogClose += () => seen.Add("DialogClose");

            toolkit.Raise(1, 10, 11, 12);
            toolkit.Raise(2, 20);
            toolkit.Raise(3, 30);
            toolkit.Raise(4, 40);
            toolkit.Raise(5, true);
            toolkit.Raise(6, 60);
            toolkit.Raise(7);

            Assert.Equal(new[] { "WMCommand 10 11 12", "InitDialog 20", "FileChange 30", "FolderChange 40", "DialogOK True", "TypeChange 60", "DialogClose" }, seen);
        }

        [Fact]
        public void ByRefArgumentsComeBackToTheToolkit()
        {
            ToolkitObject toolkit = new ToolkitObject(typeof(__xnDialogs));
            __xnDialogs_Event dialogs = toolkit.As<__xnDialogs_Event>();
            dialogs.WMCommand += (int hDlg, ref int wParam, ref int lParam) => { wParam += hDlg; lParam = -1; };
            dialogs.DialogOK += (ref bool bCancel) => bCancel = !bCancel;

            object[] command = { 5, 100, 200 };
            toolkit.Raise(1, command);
            object[] ok = { false };
            toolkit.Raise(5, ok);

            Assert.Equal(new object[] { 5, 105, -1 }, command);
            Assert.Equal(new object[] { true }, ok);
        }

        [Fact]
        public void RemovingAHandlerUnadvisesOnlyItsFirstSink()
        {
            ToolkitObject toolkit = new ToolkitObject(typeof(__xnDialogs));
            __xnDialogs_Event dialogs = toolkit.As<__xnDialogs_Event>();
            int a = 0, b = 0, closes = 0;
            __xnDialogs_FileChangeEventHandler handlerA = hDlg => a++;
            __xnDialogs_FileChangeEventHandler handlerB = hDlg => b++;
            dialogs.FileChange -= handlerA;
            dialogs.FileChange += handlerA;
            dialogs.FileChange += handlerB;
            dialogs.FileChange += handlerB;
            dialogs.DialogClose += () => closes++;
            toolkit.Raise(3, 1);
            Assert.Equal((1, 2), (a, b));

            dialogs.FileChange -= handlerA;
            dialogs.FileChange -= hDlg => a++;
            dialogs.FileChange -= handlerB;
            toolkit.Raise(3, 1);
            toolkit.Raise(7);

            Assert.Equal((1, 3, 1), (a, b, closes));
        }

        [Fact]
        public void TimerTicksReachEachHandlerUntilItIsRemoved()
        {
            ToolkitObject timer = new ToolkitObject(typeof(__xnTimer));
            __xnTimer_Event events = timer.As<__xnTimer_Event>();
            int first = 0, second = 0;
            __xnTimer_OnTimerEventHandler firstHandler = () => first++;
            events.OnTimer += firstHandler;
            events.OnTimer += () => second++;
            timer.Raise(1);

            events.OnTimer -= firstHandler;
            timer.Raise(1);

            Assert.Equal((1, 2), (first, second));
        }

        [Fact]
        public void SubscribingWhereTheObjectHasNoSuchConnectionPointThrows()
        {
            ToolkitObject timer = new ToolkitObject(typeof(__xnTimer));
            ToolkitObject dialog = new ToolkitObject(typeof(__xnDialogs));

            Assert.Throws<NullReferenceException>(() => timer.As<__xnDialogs_Event>().InitDialog += hDlg => { });
            Assert.Throws<NullReferenceException>(() => dialog.As<__xnTimer_Event>().OnTimer += () => { });
        }
    }
}
