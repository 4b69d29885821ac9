/*
 * Exports the rows of a list view into a new Excel worksheet through COM automation and saves it
 * where the user chooses. The constructor starts a hidden Excel instance with a one-sheet
 * workbook. WriteListViewData then fills that sheet and sets the view title that SaveExcelFile
 * uses for the suggested file name, so it must run first. CleanUpObjects closes the workbook,
 * quits Excel and releases the COM objects, after which the instance cannot be used again. The
 * active view decides which date columns lose a four-character prefix and whether sub-item 0 is
 * written.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Dashboard;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Common;

namespace OblaVan.RentaDor.Application
{
	class ExcelWriter
	{
		#region Member variables
        private excel2000.Application xlApplication;
		private excel2000.Workbook xlWorkbook;
		private excel2000.Worksheet xlWorksheet;

        private ListView listView;
        
        /// <summary>
        /// Passed for every optional COM argument so Excel applies its own default.
        /// </summary>
        private object MISSING = System.Reflection.Missing.Value;

        /// <summary>
        /// Created on the first save and kept, so later calls reuse the same dialog and its last
        /// state.
        /// </summary>
        private SaveFileDialog saveDialog = null;

        private Navigate activeView;

        /// <summary>
        /// Stays empty until WriteListViewData sets it from the active view.
        /// </summary>
        private string viewName = string.Empty;

        public ExcelWriter(ListView lv, Navigate activeView)
		{
			listView = lv;

            this.activeView = activeView;

			// Each writer starts its own hidden Excel instance, which keeps running until
			// CleanUpObjects quits it.
			xlApplication = new excel2000.Application();
			xlApplication.Visible = false;

			// xlWBATWorksheet creates a workbook holding a single worksheet, which receives every
			// write.
			xlWorkbook = xlApplication.Workbooks.Add(excel2000.XlWBATemplate.xlWBATWorksheet);
			xlWorksheet = xlWorkbook.Worksheets[1] as excel2000.Worksheet;
        }
        #endregion

        #region Methods

        public void WriteListViewData()
        {
			ListView.ListViewItemCollection lvItems = this.listView.Items;

            bool excludeFirstColumn = false;

            ArrayList concatColumns = new ArrayList();
            string[] strConcatColumns = null;

            // Each view sets the export title and the resource-string headers of its date columns;
            // a view not listed keeps an empty title and strips nothing.
            switch (this.activeView)
            {
                case Navigate.ViewPreparedMeetings:
                    this.viewName = "Prepared Meetings";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingDateTimeColumn"));
                    break;
                case Navigate.ViewConductedMeetings:
                    this.viewName = "Conducted Meetings";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingDateTimeColumn"));
                    break;
                case Navigate.ViewAllMeetings:
                    this.viewName = "All Meetings";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingDateTimeColumn"));
                    break;
                case Navigate.ViewMyOpenActionItems:
                    this.viewName = "My Open Action Items";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItemDueDateColumn"));
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItemAssignedDateColumn"));
                    break;
                case Navigate.ViewMyCompletedActionItems:
                    this.viewName = "My Completed Action Items";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItemDueDateColumn"));
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItemCompletedDateColumn"));
                    break;
                case Navigate.ViewAllMyActionItems:
                    this.viewName = "All My Action Items";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItemDueDateColumn"));
                    break;
                case Navigate.ViewActionItemsByMeeting:
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingActualStartDateColumn"));
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItemDueDateColumn"));
                    this.viewName = "Action Items by Meeting";
                    break;
                case Navigate.ViewMyMeetingFiles:
                    this.viewName = "All Meeting Files";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingDateTimeColumnOfFileListing"));
                    // For these views colCount below is 0, so the data loop starts at sub-item 0;
                    // every other view starts at sub-item 1.
                    excludeFirstColumn = true;
                    break;
                case Navigate.ViewMyRecentMeetingFiles:
                    this.viewName = "Recent Meeting Files";
                    concatColumns.Add(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingDateTimeColumnOfFileListing"));
                    excludeFirstColumn = true;
                    break;
            }

            // totalColsToExclude sets where newColIndex wraps: with 5 list view columns, file
            // views wrap after output index 4 and other views after index 3.
            int colCount = excludeFirstColumn ? 0 : 1;
            int totalColsToExclude = colCount + 1;

            ArrayList concatColumnIndexes = new ArrayList();
            
            int colIndex = 1;

            // Only columns with a non-empty header get an Excel column, packed from column 1;
            // matching date headers record their list view index i.
            for (int i = 0; i < this.listView.Columns.Count; i++)
            {
                if (this.listView.Columns[i].Text != string.Empty)
                {
                    if (concatColumns.Contains(this.listView.Columns[i].Text))
                    {
                        concatColumnIndexes.Add(i);
                    }

                    // col starts with 1, not 0

                    this.xlWorksheet.Cells[1, colIndex] = this.listView.Columns[i].Text;
                    colIndex++;
                }
            }

            // Maps a zero-based output column to its Excel letter for range addresses.
            strConcatColumns = new string[26];
            strConcatColumns[0] = "A";
            strConcatColumns[1] = "B";
            strConcatColumns[2] = "C";
            strConcatColumns[3] = "D";
            strConcatColumns[4] = "E";
            strConcatColumns[5] = "F";
            strConcatColumns[6] = "G";
            strConcatColumns[7] = "H";
            strConcatColumns[8] = "I";
            strConcatColumns[9] = "J";
            strConcatColumns[10] = "K";
            strConcatColumns[11] = "L";
            strConcatColumns[12] = "M";
            strConcatColumns[13] = "N";
            strConcatColumns[14] = "O";
            strConcatColumns[15] = "P";
            strConcatColumns[16] = "Q";
            strConcatColumns[17] = "R";
            strConcatColumns[18] = "S";
            strConcatColumns[19] = "T";
            strConcatColumns[20] = "U";
            strConcatColumns[21] = "V";
            strConcatColumns[22] = "W";
            strConcatColumns[23] = "X";
            strConcatColumns[24] = "Y";
            strConcatColumns[25] = "Z";

            // Formats colIndex columns, one more than the headers written since colIndex ends one
            // past the last; with 3 items, column A covers A1:A4, with a bold header and every
            // cell in Tahoma 10 at width 20.
            for (int i = 0; i < colIndex; i++)
            {
                string startCell = strConcatColumns.GetValue(i) + "1";
                this.xlWorksheet.get_Range(startCell, startCell).Font.Bold = true;

                string endCell = strConcatColumns.GetValue(i) + (1 + this.listView.Items.Count).ToString();

                this.xlWorksheet.get_Range(startCell, endCell).Font.Name = "Tahoma";
                this.xlWorksheet.get_Range(startCell, endCell).Font.Size = 10;
                this.xlWorksheet.get_Range(startCell, endCell).ColumnWidth = 20;
            }
            
            //writing out data
			int rowIndex = 1;
            int newColIndex = 0;

			//enumerating all the items and their subitems
			for (int i = 0; i < this.listView.Items.Count; i++)
			{
				System.Windows.Forms.ListViewItem lvItem = lvItems[i];

                // Within a row newColIndex counts output columns from 0; for non-file views, when
                // each row has one sub-item per column, sub-item j lands at newColIndex j - 1, so
                // newColIndex + 1 matches the list view index stored in concatColumnIndexes.
                for (int j = colCount; j < lvItem.SubItems.Count; j++)
				{
                    if (!(j == 0 && !excludeFirstColumn))
                    {
                        string subItemText = lvItem.SubItems[j].Text;

                        if (!excludeFirstColumn && concatColumnIndexes.Contains(newColIndex + 1))
                        {
                            // Drops the first four characters of a matching date cell; a text
                            // shorter than four characters makes Substring throw here.
                            subItemText = subItemText.Substring(4);
                        }

                        // CRLF pairs become single line feeds inside the cell text.
                        subItemText = subItemText.Replace("\r\n","\n");
                        // col and row start with 1, not 0
                        this.xlWorksheet.Cells[rowIndex + 1, newColIndex + 1] = subItemText;
                    }

                    // After the last data column the output column returns to 0, so the next row
                    // starts again in column A.
                    if (newColIndex == (this.listView.Columns.Count - totalColsToExclude))
                    {
                        newColIndex = 0;
                    }
                    else
                    {
                        newColIndex++;
                    }          
                }

                rowIndex++;
			}			

        }

        public void SaveExcelFile()
        {
            if (this.saveDialog == null)
            {
                // An Excel version number above 11 offers .xlsx; anything else, including an
                // unparsable version that TryParse leaves at 0, offers .xls.
                bool isOffice2007 = false;

                if (this.xlApplication != null && this.xlApplication.Version != null)
                {
                    double excelVersion = 0.0;
                    double.TryParse(this.xlApplication.Version, out excelVersion);

                    if (excelVersion > 11)
                    {
                        isOffice2007 = true;
                    }
                }

                this.saveDialog = new SaveFileDialog();
                // With OverwritePrompt off, picking an existing file gets no confirmation from the
                // dialog.
                this.saveDialog.OverwritePrompt = false;

                if (isOffice2007)
                {
                    this.saveDialog.Filter = "Microsoft Office Excel Workbook (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                }
                else
                {
                    this.saveDialog.Filter = "Microsoft Office Excel Workbook (*.xls)|*.xls|All files (*.*)|*.*";
                }

                this.saveDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                string userName = string.Empty;

                // If the user name cannot be read, that part of the name is left empty instead of
                // failing the export.
                try
                {
                    DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                    userName = dataManager.GetCurrentUserName();
                }
                catch (DataManagerException)
                {
                }

                string fileExtension = string.Empty;

                if (isOffice2007)
                {
                    fileExtension = ".xlsx";
                }
                else
                {
                    fileExtension = ".xls";
                }

                // The suggested name joins the view title, the short date with slashes turned into
                // dots, and the user name with " - ", then adds the chosen extension.
                string fileName = this.viewName + " - " + DateTime.Now.ToShortDateString().Replace("/",".") + " - " + userName + fileExtension;

                //strip out invalid chars
                int charPos = -1;
                // Each pass replaces every occurrence of the first invalid character found, so the
                // loop ends once none remain.
                while ((charPos = fileName.IndexOfAny(CommonDefines.INVALID_FILENAME_CHAR)) != -1)
                {
                    fileName = fileName.Replace(fileName[charPos], '_');
                }

                this.saveDialog.FileName = fileName;
            }
 
            if (this.saveDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveDialog.FileName;

                // The sheet is saved under the chosen name and the workbook closed, so the later
                // close in CleanUpObjects may throw, which it ignores.
                this.xlWorksheet.SaveAs(fileName, MISSING, MISSING, MISSING, false, MISSING, MISSING,
                                        MISSING, MISSING);

                this.xlWorkbook.Close(true, fileName,MISSING);
            }
        }

        public void CleanUpObjects()
        {
            try
            {
                //trap exception as it may mean the workbook was already saved
                if (this.xlWorkbook != null)
                {
                    this.xlWorkbook.Close(false, MISSING, false);
                }
            }
            catch
            {
            }


            // Quit runs after the close attempt; the three wrappers are then released and a
            // collection with pending finalizers is forced, so this code holds no remaining
            // references that keep Excel alive.
            this.xlApplication.Quit();

            int hr = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.xlWorksheet);
			hr = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.xlWorkbook);
			hr = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.xlApplication);

            // With these fields nulled, any later call on this writer fails.
            this.xlWorksheet = null;
            this.xlWorkbook = null;
			this.xlApplication = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
		#endregion
	}
}
