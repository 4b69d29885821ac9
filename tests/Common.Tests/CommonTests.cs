/*
 * Tests shared helpers with fixed inputs. Export data goes through an in-memory BinaryFormatter
 * round trip, and a version newer than the current one is refused. The list view comparers order
 * rows by the text of subitem 1, action items sort by owner then due date, and file name and
 * kilobyte strings are checked. Each test builds its own data, so no call order is needed.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using OblaVan.RentaDor.Common;
using Xunit;

namespace RentaDor.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Serializes into a memory stream and reads the same bytes back, so any checks the type
        /// makes while it is deserialized run here.
        /// </summary>
        private static MeetingExportData RoundTrip(MeetingExportData data)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, data);
                // Rewinds after writing; without this, Deserialize would start at the end of the
                // stream and find nothing to read.
                stream.Position = 0;
                return (MeetingExportData)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void ExportDataOfThisVersionReadsBackAndANewerVersionIsRefused()
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Budget review";
            MeetingExportData data = new MeetingExportData();
            data.Version = CommonDefines.CURRENT_DATABASE_VERSION;
            data.MeetingEntities = meeting;
            Assert.Equal("Budget review", RoundTrip(data).MeetingEntities.Subject);

            data.Version = CommonDefines.CURRENT_DATABASE_VERSION + 1;
            Exception e = Assert.ThrowsAny<Exception>(() => RoundTrip(data));
            // The refusal is accepted whether it is thrown directly or as the inner exception of a
            // wrapper raised around it.
            ImportException import = (e as ImportException) ?? (e.InnerException as ImportException);
            Assert.NotNull(import);
            Assert.Equal(enumImportException.FutureVersion, import.ImportExceptionType);
        }

        private static ListViewItem Row(string text)
        {
            return new ListViewItem(new string[] { "", text });
        }

        [Fact]
        public void ListViewComparersOrderDatesSizesAndText()
        {
            // In descending order the text that is not a date is expected first, and the older of
            // the two dates last.
            ArrayList rows = new ArrayList { Row("3/1/2024"), Row("12/25/2023"), Row("not a date") };
            rows.Sort(new ListViewDateComparer(1, SortOrder.Descending));
            Assert.Equal("not a date", ((ListViewItem)rows[0]).SubItems[1].Text);
            Assert.Equal("12/25/2023", ((ListViewItem)rows[2]).SubItems[1].Text);

            // GetSizeInKiloBytes rounds up to whole kilobytes: 2049 bytes is just over 2 × 1024
            // and gives "3 KB", and 1 byte gives "1 KB". Compared as numbers, 1 < 3 < 1200, though
            // as text "1,200 KB" would sort before "3 KB".
            rows = new ArrayList { Row(CommonDefines.GetSizeInKiloBytes(2049)), Row("1,200 KB"), Row(CommonDefines.GetSizeInKiloBytes(1)) };
            rows.Sort(new ListViewNumberComparer(1, SortOrder.Ascending));
            Assert.Equal("1 KB", ((ListViewItem)rows[0]).SubItems[1].Text);
            Assert.Equal("3 KB", ((ListViewItem)rows[1]).SubItems[1].Text);
            Assert.Equal("1,200 KB", ((ListViewItem)rows[2]).SubItems[1].Text);

            rows = new ArrayList { Row("b"), Row("a") };
            rows.Sort(new ListViewStringComparer(1, SortOrder.Ascending));
            Assert.Equal("a", ((ListViewItem)rows[0]).SubItems[1].Text);
        }

        [Fact]
        public void ActionItemsSortByOwnerThenDueDate()
        {
            ActionEntities late = new ActionEntities { Owner = "ann", DueDateTime = new DateTime(2024, 5, 2) };
            ActionEntities early = new ActionEntities { Owner = "ann", DueDateTime = new DateTime(2024, 5, 1) };
            // bob has the earliest date but is expected last, which shows that the owner decides
            // before the due date.
            ActionEntities bob = new ActionEntities { Owner = "bob", DueDateTime = new DateTime(2024, 1, 1) };
            ArrayList items = new ArrayList { bob, late, early };
            ActionEntities.SortActionItems(items);
            Assert.Same(early, items[0]);
            Assert.Same(late, items[1]);
            Assert.Same(bob, items[2]);
        }

        [Fact]
        public void FileNamesLoseInvalidCharactersAndStopAtFortyCharacters()
        {
            // The expected name drops the colon and question mark and turns the space and the dot
            // into underscores. Input made only of invalid characters gives an empty string, and 0
            // and 1025 bytes give "0 KB" and "2 KB".
            Assert.Equal("Q3_plan_v1_2", CommonDefines.ConvertStringToFileName("Q3 plan: v1.2?"));
            Assert.Equal(40, CommonDefines.ConvertStringToFileName(new string('x', 60)).Length);
            Assert.Equal("", CommonDefines.ConvertStringToFileName("<|>"));
            Assert.Equal("0 KB", CommonDefines.GetSizeInKiloBytes(0));
            Assert.Equal("2 KB", CommonDefines.GetSizeInKiloBytes(1025));
        }
    }
}
