/*
 * Drives the add-in end to end inside one process. A static constructor sets a fresh store path,
 * creates one Application and runs the add-in's startup once; every test then presses command bar
 * buttons, answers the modal forms they open, or edits calendar items. Results are checked where
 * they land: messages through a named pipe served by RunningProgram, launched processes by
 * scanning /proc for children of this process, and stored meetings through MailStore. The per-test
 * constructor and Dispose clear and restore the registry value that marks a running program, so a
 * test sees one only after calling RunningProgram.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using OblaVan.RentaDor.MeetingForm;
using OblaVan.RentaDor.OutlookAddIn;
using OblaVan.RentaDor.PIMAdapter;
using Xunit;
using Application = Microsoft.Office.Interop.Outlook.Application;

namespace OutlookAddIn.Tests
{
    /// <summary>
    /// The add-in as the example host starts it: the mail client's stand-in, the add-in's start, its buttons pressed
    /// and the calendar changed; messages are read where the program reads them (its pipe), launches from the
    /// started process's command line, meetings from the mail client's store.
    /// </summary>
    public class OutlookAddInTests : IDisposable
    {
        /// <summary>
        /// Under HKEY_CURRENT_USER; its Application value holds the handle that names the running
        /// program's pipe.
        /// </summary>
        private const string ProgramKey = @"SOFTWARE\OblaVan\RentaDor";
        /// <summary>
        /// Shared by all tests: the add-in is started on it once, so command bars and inspectors
        /// all come from this instance.
        /// </summary>
        private static readonly Application olApplication;
        /// <summary>
        /// The Application value that existed before the test, or null when there was none, put
        /// back by Dispose.
        /// </summary>
        private readonly object savedHandle;

        static OutlookAddInTests()
        {
            // Set before the Application is created and the add-in starts, so everything they
            // store goes to this file, unique per run.
            MailStore.Path = Path.Combine(Path.GetTempPath(), "addin-store-" + Guid.NewGuid().ToString("N") + ".xml");
            olApplication = new Application();
            ThisAddIn addIn = new ThisAddIn(olApplication);
            addIn.ThisAddIn_Startup(addIn, EventArgs.Empty);
        }

        public OutlookAddInTests()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramKey))
            {
                savedHandle = key.GetValue("Application");
                // Removed so the add-in sees no running program unless the test calls
                // RunningProgram; false keeps DeleteValue from throwing when the value is absent.
                key.DeleteValue("Application", false);
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramKey))
            {
                // A handle written by RunningProgram never outlives its test: either the saved
                // value returns or the key is left without one.
                if (savedHandle != null) key.SetValue("Application", savedHandle); else key.DeleteValue("Application", false);
            }
        }

        /// <summary>A running program: its handle in the registry, its pipe taking one message a connection.</summary>
        private static List<string> RunningProgram()
        {
            // The handle becomes part of the pipe name, RentaDor followed by its digits; a random
            // six-digit value keeps successive tests' listeners from sharing a name.
            int handle = new Random().Next(100000, 999999);
            List<string> messages = new List<string>();
            // As the program listens (RentaDor.ListenForMessages): the next instance waits before this one closes.
            Thread listener = new Thread(delegate ()
            {
                NamedPipeServerStream pipe = new NamedPipeServerStream("RentaDor" + handle, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances);
                while (true)
                {
                    pipe.WaitForConnection();
                    NamedPipeServerStream next = new NamedPipeServerStream("RentaDor" + handle, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances);
                    // ReadToEnd returns only when the client closes its end, so each connection
                    // carries exactly one message; a connection that writes nothing is dropped by
                    // the length check.
                    string message = new StreamReader(pipe, Encoding.UTF8).ReadToEnd();
                    pipe.Dispose();
                    pipe = next;
                    if (message.Length > 0) lock (messages) messages.Add(message);
                }
            });
            // Background, so the endless loop does not keep the test process alive after the run.
            listener.IsBackground = true;
            listener.Start();
            // Written after the listener thread starts; the add-in reads this handle to find the
            // pipe.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramKey)) key.SetValue("Application", handle);
            return messages;
        }

        private static string[] Received(List<string> messages, int count)
        {
            // Polls every 100 ms for at most 50 rounds, about five seconds, and returns whatever
            // arrived, possibly fewer than count, so callers assert the length themselves.
            for (int wait = 0; wait < 50 && messages.Count < count; wait++) Thread.Sleep(100);
            // The copy is taken under the same lock the listener adds under.
            lock (messages) return messages.ToArray();
        }

        /// <summary>The programs this process started with the argument (found by their command line), stopped again.</summary>
        private static int LaunchedAndStopped(string argument)
        {
            // Counts the matches of the first pass that finds any; if none appear within 20
            // passes, about two seconds, it returns 0, which tests use to show nothing was
            // launched.
            int found = 0;
            // A started process shows its own command line once it has replaced the forked copy of this one.
            for (int wait = 0; wait < 20 && found == 0; wait++, Thread.Sleep(100))
            foreach (string folder in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
            {
                string commandLine, stat;
                // A process can exit between listing and reading, and it is then skipped.
                // Arguments are NUL-separated and become spaces. For a stat of "812 (mono) S 640
                // ...", the text after the last ')' and its space starts at the state, so item 1
                // is 640, the parent id; using the last ')' keeps a name with parentheses from
                // shifting it.
                try { commandLine = File.ReadAllText(folder + "/cmdline").Replace('\0', ' '); stat = File.ReadAllText(folder + "/stat"); } catch (IOException) { continue; }
                // Only this process's children: "pid (name) state ppid ...".
                bool started = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == Process.GetCurrentProcess().Id.ToString();
                if (!started || !commandLine.Contains("RentaDor.exe " + argument)) continue;
                found++;
                // Each match is killed so the launched program does not outlive the test;
                // ArgumentException means it already exited, and it still counts as found.
                try { Process.GetProcessById(int.Parse(Path.GetFileName(folder))).Kill(); } catch (ArgumentException) { }
            }
            return found;
        }

        /// <summary>
        /// Searches every bar in order and returns the first control whose caption matches exactly,
        /// &amp; accelerator included; null when none matches.
        /// </summary>
        private static CommandBarControl Find(CommandBars bars, string caption)
        {
            foreach (CommandBar bar in bars)
            {
                CommandBarControl control = Find(bar.Controls, caption);
                if (control != null) return control;
            }
            return null;
        }

        /// <summary>
        /// Depth first: a control's own caption is checked before its popup's children, so a nested
        /// match wins only if no earlier control matches.
        /// </summary>
        private static CommandBarControl Find(CommandBarControls controls, string caption)
        {
            foreach (CommandBarControl control in controls)
            {
                if (control.Caption == caption) return control;
                CommandBarPopup popup = control as CommandBarPopup;
                CommandBarControl inner = popup == null ? null : Find(popup.Controls, caption);
                if (inner != null) return inner;
            }
            return null;
        }

        private static void Press(string caption)
        {
            // Any modal form the button opens blocks this call until it is answered, so
            // AnswerNextDialog must be armed before pressing.
            Find(olApplication.ActiveExplorer().CommandBars, caption).Execute();
        }

        /// <summary>Answers the next modal window (a dialog or message box) when it shows.</summary>
        private static void AnswerNextDialog(Action<Form> answer)
        {
            // A Windows Forms timer ticks on the thread's message loop, which the modal form's own
            // loop keeps running while the button's call is blocked; every 50 ms it looks for a
            // modal form.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // Disposed before answering, so a later tick cannot answer the same dialog or a
                // later one.
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        private static void Answer(Form dialog, string agenda, string dialIn)
        {
            ((ScheduleMeetingForm)dialog).EnteredValues = new PIMCustomFormData { AgendaItems = agenda, DialInNumber = dialIn };
            // Setting DialogResult on a modal form closes it and returns OK to the code that
            // showed it.
            dialog.DialogResult = DialogResult.OK;
        }

        /// <summary>Schedule Meeting from the RentaDor bar: the new meeting's window, with the form's values.</summary>
        private static Inspector ScheduleMeeting(string agenda)
        {
            AnswerNextDialog(dialog => Answer(dialog, agenda, "555-0100"));
            Press("Schedule Meeting");
            return olApplication.ActiveInspector();
        }

        private static XElement Stored(Inspector inspector)
        {
            // An item is found only once it was saved or sent; its EntryID links the open
            // inspector to its stored element.
            return MailStore.Open().FindItem(((AppointmentItem)inspector.CurrentItem).EntryID);
        }

        [Fact]
        public void OpenRentaDor_LaunchesTheProgramOnItsDashboard()
        {
            Press("Open RentaDor");
            // Exactly one child process whose command line has the dashboard argument must appear.
            Assert.Equal(1, LaunchedAndStopped("dashboard"));
        }

        [Fact]
        public void QuickMeeting_ToTheRunningProgram_SendsQuickmeeting()
        {
            List<string> messages = RunningProgram();
            Press("QuickMeeting");
            // With a handle registered, the add-in delivers the command by pipe and starts no
            // process.
            Assert.Equal(new[] { "quickmeeting" }, Received(messages, 1));
            Assert.Equal(0, LaunchedAndStopped("quickmeeting"));
        }

        [Fact]
        public void QuickMeeting_WithoutTheProgram_LaunchesItWithQuickmeeting()
        {
            // The constructor removed the Application value, so the add-in finds no running
            // program and launches one.
            Press("QuickMeeting");
            Assert.Equal(1, LaunchedAndStopped("quickmeeting"));
        }

        [Fact]
        public void ScheduleMeeting_OnATrial_StoresTheMeetingWithItsFields_AndDoesNotLaunchSilently()
        {
            // The newline splits the agenda into two numbered body lines, " 1. Budget" and " 2.
            // Hiring".
            Inspector inspector = ScheduleMeeting("Budget\nHiring");
            Find(inspector.CommandBars, "&Save and Close").Execute();

            XElement stored = Stored(inspector);
            Assert.Equal("RentaDorMeeting", MailStore.GetProperty(stored, "MeetingType"));
            Assert.Equal("Budget\nHiring", MailStore.GetProperty(stored, "MSAGENDA2"));
            Assert.Equal("555-0100", MailStore.GetProperty(stored, "MSDIALNUMBER2"));
            // The meeting was only saved, not sent, so the sent flag stays FALSE; the ItemSend
            // test checks the other case.
            Assert.Equal("FALSE", MailStore.GetProperty(stored, "MSSENT2"));
            string body = MailStore.GetBody(stored);
            Assert.Contains(" 1. Budget", body);
            Assert.Contains(" 2. Hiring", body);
            Assert.Contains("Dial-in number: 555-0100", body);
            Assert.Contains(" with a trial version of ", body);
            Assert.Equal(0, LaunchedAndStopped("silent"));
        }

        [Fact]
        public void Agenda_EditsTheFields_AndRewritesTheBodysAgendaBlock()
        {
            Inspector inspector = ScheduleMeeting("Budget");
            string shownAgenda = null;
            // The Agenda button reopens the form pre-filled with the stored agenda, which is
            // captured before answering with a new agenda and an empty dial-in number.
            AnswerNextDialog(dialog =>
            {
                shownAgenda = ((ScheduleMeetingForm)dialog).EnteredValues.AgendaItems;
                Answer(dialog, "Minutes", "");
            });
            Find(inspector.CommandBars, "Agenda").Execute();
            AppointmentItem appointment = (AppointmentItem)inspector.CurrentItem;

            Assert.Equal("Budget", shownAgenda);
            Assert.Equal("Minutes", appointment.UserProperties.Find("MSAGENDA2", null).Value);
            // Both the agenda field and the agenda-update field take the new value.
            Assert.Equal("Minutes", appointment.UserProperties.Find("MSAGENDAUPD", null).Value);
            Assert.Contains(" 1. Minutes", appointment.Body);
            Assert.DoesNotContain("Budget", appointment.Body);
            // With an empty dial-in number, the body carries no Dial-in line at all.
            Assert.DoesNotContain("Dial-in", appointment.Body);
            // Exactly one "//____" marker remains, so the agenda block was replaced in place
            // rather than a second one appended.
            Assert.Single(appointment.Body.Split(new[] { "//____" }, StringSplitOptions.None).Skip(1));
            // Discarded so the edited meeting is not saved to the shared store.
            inspector.Close(OlInspectorClose.olDiscard);
        }

        [Fact]
        public void ItemSend_MarksTheRentaDorMeetingSent()
        {
            Inspector inspector = ScheduleMeeting("Budget");
            Find(inspector.CommandBars, "&Send").Execute();
            // Sending through the inspector flips the stored flag to TRUE.
            Assert.Equal("TRUE", MailStore.GetProperty(Stored(inspector), "MSSENT2"));
        }

        [Fact]
        public void Help_WithoutItsFile_SaysSo()
        {
            string caption = null;
            // The box is closed after its caption is recorded, which lets Press return.
            AnswerNextDialog(dialog => { caption = dialog.Text; dialog.Close(); });
            Press("Help");
            Assert.Equal("RentaDor", caption);
        }

        [Fact]
        public void CalendarItemAddedChangedRemoved_ReachTheRunningProgram()
        {
            List<string> messages = RunningProgram();
            AppointmentItem appointment = (AppointmentItem)olApplication.CreateItem(OlItemType.olAppointmentItem);
            appointment.Subject = "Weekly";
            appointment.Save();
            appointment.Location = "Room 2";
            appointment.Save();
            appointment.Delete();

            // The first save produces add, the second produces change and the delete produces
            // remove, in that order.
            string[] received = Received(messages, 3);
            Assert.Equal(3, received.Length);
            Assert.StartsWith("meetingadd ", received[0]);
            // The add message ends with the entry id and the start and end as DateTime ticks; the
            // change message ends with the entry id only, and remove carries no arguments.
            Assert.EndsWith(" " + appointment.EntryID + " " + appointment.Start.Ticks + " " + appointment.End.Ticks, received[0]);
            Assert.StartsWith("meetingchange ", received[1]);
            Assert.EndsWith(" " + appointment.EntryID, received[1]);
            Assert.Equal("meetingremove", received[2]);
        }
    }
}
