/*
 * Exercises the meeting-room components one at a time: the delimited item list and its in-place
 * row editing, the word cache shared with the spell checker, the per-meeting folder layout and
 * tree copy, the progress window when its message loop throws, and audio capture and playback.
 * Several tests reach private members through reflection and invoke handlers such as StartEdit,
 * textbox_KeyPress or CheckSpelling directly instead of sending real input. The two helpers supply
 * fresh temporary paths and short silent WAV recordings for the playback tests to open.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OblaVan.RentaDor.Components;
using Xunit;

namespace RentaDor.Tests
{
    public class ComponentsTests
    {
        /// <summary>
        /// Returns a path in the temp folder under a random name, so repeated runs do not share a
        /// file; the file itself is not created here.
        /// </summary>
        private static string NewFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }

        private static void WriteSilentWav(string path, double seconds)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // Mono 16-bit PCM at 8000 Hz: length is the data size in bytes, two per sample, so
                // 0.5 s gives 4000 samples and 8000 bytes, and 2 s gives 32000 bytes.
                int rate = 8000, length = (int)(rate * seconds) * 2;
                // The RIFF size counts everything after its own field: 4 bytes of "WAVE", 24 of
                // the fmt chunk and 8 of the data header make the 36, plus the sample bytes.
                writer.Write("RIFF".ToCharArray()); writer.Write(36 + length);
                writer.Write("WAVEfmt ".ToCharArray()); writer.Write(16);
                // Format tag 1 is PCM, then one channel, the sample rate, and the byte rate of
                // rate * 2 = 16000 bytes per second.
                writer.Write((short)1); writer.Write((short)1); writer.Write(rate); writer.Write(rate * 2);
                // Block align of 2 bytes per frame and 16 bits per sample.
                writer.Write((short)2); writer.Write((short)16);
                writer.Write("data".ToCharArray()); writer.Write(length);
                // All-zero samples are silence in signed 16-bit PCM.
                writer.Write(new byte[length]);
            }
        }

        [Fact]
        public void MeetingRoomListDataRoundTripsItemsAndDropsEmptyOnes()
        {
            MeetingRoomList list = new MeetingRoomList();
            list.Data = "Agenda\nBudget; staffing, travel\nClose";
            Assert.Equal(3, list.Count);
            Assert.Equal("Agenda\nBudget; staffing, travel\nClose", list.Data);

            // With ';' as the delimiter the newline becomes ordinary text inside an item, and the
            // empty pieces from ";;" and the trailing ';' are dropped, so two items remain and
            // Data rejoins them with ';'.
            list.Delimiter = ';';
            list.Data = "first line\nsecond line;;next;";
            Assert.Equal(2, list.Count);
            Assert.Equal("first line\nsecond line;next", list.Data);

            // An empty string yields no items at all rather than one empty item.
            list.Data = "";
            Assert.Equal(0, list.Count);
            Assert.Equal("", list.Data);
        }

        /// <summary>
        /// Drives an in-place edit as typing would: opens the editor on the row, puts the text into
        /// the internal text box, and delivers the key to the private key handler; '\r' is Enter
        /// and (char)Keys.Escape is character 27.
        /// </summary>
        private static void EditRow(MeetingRoomList list, int row, string text, char key)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(MeetingRoomList).GetMethod("StartEdit", flags).Invoke(list, new object[] { row });
            list.InternalTextBox.Text = text;
            typeof(MeetingRoomList).GetMethod("textbox_KeyPress", flags).Invoke(list, new object[] { list.InternalTextBox, new KeyPressEventArgs(key) });
        }

        [Fact]
        public void EnterOnAnEmptiedRowDeletesThatRowOnlyAndEscapeDiscardsAnEdit()
        {
            using (Form form = new Form())
            {
                MeetingRoomList list = new MeetingRoomList();
                form.Controls.Add(list);
                // Shown so the list and its editing text box get window handles before any edit
                // starts.
                form.Show();
                list.Data = "Agenda\nBudget\nClose";
                // Committing an emptied row 0 removes just that row; the later Escape on the new
                // row 0 leaves "Budget" as it was.
                EditRow(list, 0, "", '\r');
                Assert.Equal("Budget\nClose", list.Data);
                EditRow(list, 0, "Travel", (char)Keys.Escape);
                Assert.Equal("Budget\nClose", list.Data);
            }
        }

        [Fact]
        public void WordCacheIgnoresCaseAndSpellCheckerSkipsDigitsCachedAndIgnoredWords()
        {
            WordCache cache = WordCache.CreateInstance();
            // The word is added with surrounding spaces and found in upper case, so entries match
            // regardless of case and of those spaces.
            cache.AddWord(" Quorum ");
            Assert.True(cache.Exists("QUORUM"));
            Assert.False(cache.Exists("quora"));

            SpellChecker checker = new SpellChecker();
            MethodInfo check = typeof(SpellChecker).GetMethod("CheckSpelling", BindingFlags.NonPublic | BindingFlags.Instance);
            // Puts a word straight onto the checker's private ignore-all list without going
            // through its dialog.
            ArrayList ignored = (ArrayList)typeof(SpellChecker).GetField("ignoreAllList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(checker);
            ignored.Add("Xyzzy");

            // Skipped words are answered without asking Word, so they are not cached.
            Assert.True((bool)check.Invoke(checker, new object[] { "Room42" }));
            Assert.True((bool)check.Invoke(checker, new object[] { "Xyzzy" }));
            Assert.False(cache.Exists("room42"));
            Assert.False(cache.Exists("xyzzy"));

            // A word Word accepts is cached; a whole text without errors needs no dialog.
            Assert.True(checker.CheckString(null, "Agenda", "Minutes approved"));
            Assert.True(cache.Exists("minutes"));
            checker.Dispose();
        }

        [Fact]
        public void FileManagerGivesCreatedFoldersAndCopiesFolderTrees()
        {
            // Meeting 7's folder is created on request and ends in a backslash, so file names are
            // appended directly; None maps to the same folder and MeetingFile to a subfolder
            // inside it.
            string meeting = FileManager.GetFolder(MeetingComponent.Meetings, 7);
            Assert.True(Directory.Exists(meeting));
            Assert.EndsWith("\\", meeting);
            Assert.Equal(meeting, FileManager.GetFolder(MeetingComponent.None, 7));
            string files = FileManager.GetFolder(MeetingComponent.MeetingFile, 7);
            Assert.StartsWith(meeting, files);
            Assert.True(Directory.Exists(files));

            // TemporaryFile hands back a file that already exists inside TemporaryFolder.
            string temp = FileManager.TemporaryFile;
            Assert.True(File.Exists(temp));
            Assert.StartsWith(FileManager.TemporaryFolder, temp);

            File.WriteAllText(meeting + "7.html", "<p>notes</p>");
            File.WriteAllText(files + "plan.txt", "plan");
            string copy = FileManager.TemporaryFolder + "copy";
            // Copies the whole tree with overwrite: the notes file lands at the top of the copy
            // and the attachments under a MeetingAttachments subfolder.
            FileManager.FileCopy(meeting, copy, true);
            Assert.Equal("<p>notes</p>", FileManager.ReadNotesFile(copy + "\\7.html"));
            Assert.Equal("plan", File.ReadAllText(copy + "\\MeetingAttachments\\plan.txt"));

            // A missing notes file surfaces as FileManagerException rather than the file system's
            // own exception.
            Assert.Throws<FileManagerException>(() => FileManager.ReadNotesFile(meeting + "missing.html"));
        }

        /// <summary>Fails the progress window's message loop, as Mono's X11 driver did ("Collection was modified").</summary>
        private class FailingLoop : IMessageFilter
        {
            /// <summary>
            /// Throws only on the thread named "Progress" and lets every other message through, so
            /// the test thread's own loop is unaffected.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                if (Thread.CurrentThread.Name == "Progress")
                    throw new InvalidOperationException("Collection was modified");
                return false;
            }
        }

        [Fact]
        public void AProgressWindowWhoseLoopFailsIsClosedAndDisposed()
        {
            ProgressFormManager progress = new ProgressFormManager("Preparing");
            FailingLoop failing = new FailingLoop();
            Application.AddMessageFilter(failing);
            progress.BeginShowingProgress(null);
            // Polls at most 50 times at 100 ms, about five seconds, until the progress window has
            // been disposed.
            for (int i = 0; i < 50 && !progress.ProgressForm.IsDisposed; i++)
                Thread.Sleep(100);
            // Removed before asserting so a failing assertion does not leave the filter installed
            // for later tests.
            Application.RemoveMessageFilter(failing);
            Assert.True(progress.ProgressForm.IsDisposed);
            progress.EndShowingProgress();
        }

        [Fact]
        public void AudioCapturerNeedsAnOutputFileAndAKnownProfile()
        {
            AudioCapturer capturer = new AudioCapturer();
            // Starting with no output path, or naming an unknown profile, throws
            // AudioControlException and leaves NotStarted true.
            Assert.Throws<AudioControlException>(() => capturer.StartCapture());
            Assert.Throws<AudioControlException>(() => capturer.SetProfile("No such profile"));
            Assert.True(capturer.NotStarted);

            capturer.SetOutputFilePath(NewFile(".wma"));
            capturer.StartCapture();
            capturer.StopCapture();
            // NotStarted stays false after StopCapture, so it records that a capture has been
            // started at all.
            Assert.False(capturer.NotStarted);
        }

        [Fact]
        public void AudioPlayerOpensOnlyAnExistingFileAndHoldsItUntilClosed()
        {
            string file = NewFile(".wma");
            WriteSilentWav(file, 2);
            AudioPlayer player = new AudioPlayer();
            // A missing file is not an error: Open returns quietly and FileIsOpen stays false.
            player.Open(file + ".missing");
            Assert.False(player.FileIsOpen);

            player.Open(file);
            Assert.Equal(file, player.MediaFileName);
            // While open, the player holds the file so a writer is refused; after Close the file
            // opens for writing again.
            Assert.Throws<IOException>(() => File.OpenWrite(file));
            player.Close();
            Assert.False(player.FileIsOpen);
            File.OpenWrite(file).Close();
        }

        [Fact]
        public void AClipShorterThanASecondStopsWhenAsked()
        {
            string file = NewFile(".wma");
            WriteSilentWav(file, 0.5);
            AudioPlayer player = new AudioPlayer();
            player.Open(file);
            player.Play();
            // Running is true straight after Play and false after Stop, even for a half-second
            // clip.
            Assert.True(player.Running);
            player.Stop();
            Assert.False(player.Running);
            player.Close();
        }
    }
}
