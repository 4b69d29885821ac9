using System;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.IO;

using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// This class reads stream of RTF text, and outputs HTML content.
	/// </summary>
	public class RtfToHtmlConverter : IDisposable 
	{
		#region Members

		private ILogger logger;
		private word2000.Application wordApplication;
		private bool isConverting;
		private string temporaryPathName;
		private string rtfText;
		private string htmlContent;
		#endregion

		#region Constructor
		
		public RtfToHtmlConverter()
		{
			isConverting = false;
			wordApplication = null;
			logger = ServiceManager.LoggingService.GetLogger(typeof(RtfToHtmlConverter));
		}
		#endregion

		#region IDisposable Methods
		public void Dispose()
		{
			// Quits Word if an instance is still held.
			ReleaseWordInstance();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Description:
		/// Data convert function.
		/// Parameters:
		/// 	None.
		/// Return Value:
		/// 	None.
		/// </summary>
		private void ConvertProgress()
		{	
			// Check temporary folder
			try
			{
				logger.Debug("Checking conversion temp folder...");
				if (!Directory.Exists(temporaryPathName + @"RtfToHtmlConvert\"))
				{
					// If not, create it
					Directory.CreateDirectory(temporaryPathName + @"RtfToHtmlConvert\");
				}

				// Check temporary rtf file				
				logger.Debug("Checking conversion temp file...");
				// Every conversion reuses the fixed names rtf.doc and word.htm in the same folder.
				if (File.Exists(temporaryPathName + @"RtfToHtmlConvert\rtf.doc"))
				{
					// If exist, remove it
					File.Delete(temporaryPathName + @"RtfToHtmlConvert\rtf.doc");
				}

				// Create new temporary rtf file
				logger.Debug("Creating conversion temp file...");
				// The file holds RTF text under a .doc name.
				StreamWriter sw = new StreamWriter(temporaryPathName + @"RtfToHtmlConvert\rtf.doc");
				sw.Write(rtfText);
				sw.Close();
			}
			catch (IOException ex)
			{
				logger.Debug(ex.Message);
				logger.Debug("Failed to generate temporary RTF file.");
				// Without the input file no conversion is tried, and htmlContent is left as it
				// was.
				return;
			}

			if (!SaveAsHtml(temporaryPathName + @"RtfToHtmlConvert\rtf.doc"))
			{
				logger.Debug("Error occured when generate temporary HTML file.");
			}

			// get html content
			string html;
			try
			{
				// Reads with the system's default ANSI code page.
				StreamReader sr = new StreamReader(temporaryPathName + @"RtfToHtmlConvert\word.htm", Encoding.Default);
				html = sr.ReadToEnd();
				sr.Close();
			}
			catch (IOException ex)
			{
				logger.Debug(ex.Message);
				logger.Debug("Failed to get HTML content.");
				return;
			}

			htmlContent = html;
		}

		/// <summary>
		/// Description:
		/// Convert and save a *.rtf file as a *.htm file.
		/// Parameters:
		/// 	[sourceFileName]: the specified *.rtf file.
		/// Return Value:
		/// 	[Success]: true. [Failure]: false.
		/// </summary>
		private bool SaveAsHtml(string sourceFileName)
		{
			logger.Debug("Entering SaveAsHtml...");

			bool retValue = false;

			object oMissing = Missing.Value;
			word2000.Document theDoc = null;
			try
			{				
				if (wordApplication == null)
				{
					wordApplication = new word2000.ApplicationClass();
					if (wordApplication == null)
					{
						logger.Debug("Failed to create Word instance.");
						return false;
					}
					// Suppresses Word's dialogs so automation does not wait for user input.
					wordApplication.DisplayAlerts = word2000.WdAlertLevel.wdAlertsNone;
					logger.Debug("Succeeded to create Word instance.");
				}

				// Abstract file and get document object
				object fName = sourceFileName;
				// Optional COM arguments are passed as Missing.Value.
				theDoc = wordApplication.Documents.Open(ref fName, ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing);

				if (theDoc != null)
				{
					logger.Debug("Succeeded to open Word document - \"" + sourceFileName + "\".");

					// Save as Html
					object newFileName = temporaryPathName + @"RtfToHtmlConvert\word.htm";
					object fileFormat = word2000.WdSaveFormat.wdFormatHTML;
					theDoc.SaveAs(ref newFileName, ref fileFormat,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing,  ref oMissing);

					logger.Debug("Succeeded to save RTF file as HTML.");
					retValue = true;
				}
				else
				{
					logger.Debug("Failed to open Word document - \"" + sourceFileName + "\".");
					retValue = false;
				}			
			}
			catch (Exception ex)
			{
				logger.Debug(ex.Message);
				logger.Debug("Failed to save RTF file as HTML.");
			}
			finally
			{
				// Close document
				try
				{
					if (theDoc != null)
					{
						// The source file is closed unchanged.
						object saveChanges = word2000.WdSaveOptions.wdDoNotSaveChanges;
						theDoc.Close(ref saveChanges,  ref oMissing,  ref oMissing);
						theDoc = null;
					}
				}
				catch (Exception ex)
				{
					logger.Debug(ex.Message);
				}

				// Word is quit after every conversion, so the next call starts a new instance.
				ReleaseWordInstance();
			}

			logger.Debug("Leaving SaveAsHtml...");

			return retValue;
		}

		/// <summary>
		/// Description:
		/// Remove all the embeded pictures stored as RTF text from a bunch of RTF text.
		/// Parameters:
		/// 	[rawRtfText]: the original raw RTF text.
		/// Return Value:
		/// 	The processed RTF text, which the embeded pictures are removed.
		/// </summary>
		private string RemoveRtfImages(string rawRtfText)
		{
			string noImagesRtfText = rawRtfText;
			bool traceBackStepLimited = true;

			// Removes each brace-balanced "{\pict" group. Stops when a group has no matching close
			// brace and leaves the rest as it is.
			while (noImagesRtfText.IndexOf("{\\pict") != -1 && traceBackStepLimited != false)
			{
				traceBackStepLimited = false;

				// Find head of target
				int headOfTarget = noImagesRtfText.IndexOf("{\\pict");

				// Find end of target				
				int cursor = headOfTarget + 1;
				int balance = 1;

				for(;cursor < noImagesRtfText.Length && balance > 0;cursor ++)
				{
					// A backslash escapes the next character, so "\{" and "\}" do not count toward
					// the balance.
					if(noImagesRtfText[cursor] == '\\')
					{
						cursor ++;
					}
					else
					{
						if(noImagesRtfText[cursor] == '{')
						{
							balance++;
						}
						else
						{
							if(noImagesRtfText[cursor] == '}')
							{
								balance --;
							}
						}
					}
				}				

				if (balance == 0)
				{
					// Valid text determined
					cursor --;
					traceBackStepLimited = true;

					// Remove invalid text
					noImagesRtfText = noImagesRtfText.Remove(headOfTarget, cursor - headOfTarget + 1);
				}
				// else: Invalid RTF Text
			}

			return noImagesRtfText;
		}

		/// <summary>
		/// Description:
		/// Release Word instance from memory.
		/// Parameters:
		/// 	None
		/// Return Value:
		/// 	None.
		/// </summary>
		private void ReleaseWordInstance()
		{
			// Close word instance
			if (wordApplication != null)
			{
				try
				{
					object oMissing = Missing.Value;
					object saveFormat = word2000.WdSaveOptions.wdDoNotSaveChanges;
					wordApplication.Quit(ref saveFormat, ref oMissing,  ref oMissing);
					wordApplication = null;
				}
				catch (Exception ex)
				{
					logger.Debug(ex.Message);
					logger.Debug("Failed to release Word instance.");
				}
			}
		}
		#endregion
		

		#region Public Methods
		/// <summary>
		/// Description:
		/// Entrance function.
		/// Parameters:
		/// 	[rtfText]: original RTF content.
		/// 	[temporaryPathName]: folder for the temporary files.
		/// 	[htmlContent]: html content.
		/// Return Value:
		/// 	[Success]: true. [Failure]: false.
		/// </summary>
		public bool DoConvert(string rtfText, string temporaryPathName, out string htmlContent)
		{
			logger.Debug("Converting RTF text to HTML...");
			htmlContent = "";

			// A call made while another conversion runs returns false with empty HTML.
			if (isConverting)
			{
				logger.Debug("Another conversion is already running.");
				return false;
			}
			isConverting = true;

			// Show waiting
			Cursor.Current = Cursors.WaitCursor;

			// Remove images
			this.rtfText = RemoveRtfImages(rtfText);
			this.temporaryPathName = temporaryPathName;
			// The path must be non-empty, since its last character is read. A trailing backslash
			// is added, so "C:\Temp" becomes "C:\Temp\".
			if (this.temporaryPathName[this.temporaryPathName.Length - 1] != '\\')
			{
				this.temporaryPathName += @"\";
			}

			// Convert
			ConvertProgress();

			logger.Debug("RTF to HTML conversion Finished.");

			htmlContent = this.htmlContent;
			isConverting = false;

			// Release resource
			Cursor.Current = Cursors.Default;

			return true;
		}

		#endregion
	}
}
