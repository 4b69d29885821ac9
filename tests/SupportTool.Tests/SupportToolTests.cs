/*
 * Runs the support tool's report and the data layer's transaction against real resources. The
 * report test calls the form's private Go handler by reflection and matches lines of its text box
 * against this machine's memory and the shipped database. The transaction test checks that a
 * failing statement undoes an earlier one in the same batch.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MSSupportTool;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;
using Xunit;

namespace RentaDor.Tests
{
    public class SupportToolTests
    {
        [Fact]
        public void GoReportsThisMachineTheShippedDatabaseAndTheAddInRegistration()
        {
            // The database check opens RentaDor.mdb from the working folder, as it does when started from bin/.
            // A mail client's store of its own (its version is Outlook 2003's).
            Microsoft.Office.Interop.Outlook.MailStore.Path = Path.GetTempFileName() + ".xml";
            string workingFolder = Directory.GetCurrentDirectory();
            // The current directory is process-wide, so it is restored in finally even when an
            // assertion fails.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(FormMain).Assembly.Location));
            try
            {
                using (FormMain form = new FormMain(null))
                {
                    // Called by reflection with a null sender; the report is then read from the
                    // private text box.
                    typeof(FormMain).GetMethod("btnGo_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                    string report = ((TextBox)typeof(FormMain).GetField("textboxOutput", BindingFlags.NonPublic | BindingFlags.Instance)
                        .GetValue(form)).Text;

                    // The expected memory is MemTotal in KB, grouped with the current culture's
                    // separator; for example, 16384000 becomes 16,384,000.
                    ulong memoryKB = ulong.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)").Groups[1].Value);
                    Assert.Contains("Size of total physical memory=" + memoryKB.ToString("#,#") + " KB", report);
                    Assert.Contains("[Dial-up Information]\r\nNo RAS connection detected.", report);
                    Assert.Contains("Outlook Version = Outlook 2003 (11.0.8217.0)", report);
                    Assert.Contains("RentaDor database version: " + CommonDefines.CURRENT_DATABASE_VERSION_STRING + "\r\nMDAC check succeeded!", report);
                    Assert.Contains("COM Add-in status: Absent", report);
                    Assert.Contains("Support tool returned successfully", report);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(workingFolder);
            }
        }

        [Fact]
        public void AFailingStatementRollsBackTheWholeTransaction()
        {
            using (DAL dal = new DAL())
            {
                dal.InitializeDal();
                string insert = "INSERT INTO MS_Configuration ([Key], [Value]) VALUES (?, ?)";
                // Statements and value arrays are paired by index, and the second row is expected
                // to fail; the zero-row check below holds only if no RollbackCheck row existed
                // beforehand.
                ArrayList values = new ArrayList { new object[] { "RollbackCheck", "1" }, new object[] { "DBVersion", "0" } };

                Assert.ThrowsAny<DbException>(() => dal.ExecuteTransaction(new ArrayList { insert, insert }, values));
                // No row for the first insert shows it was rolled back together with the failing
                // one.
                Assert.Equal(0, dal.GetData("SELECT [Value] FROM MS_Configuration WHERE [Key] = ?", "RollbackCheck").Rows.Count);
            }
        }
    }
}
