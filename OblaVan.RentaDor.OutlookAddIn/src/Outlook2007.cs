using System;
using System.IO;
using System.Reflection;
using System.Text;

using Redemption;

using Word = Microsoft.Office.Interop.Word;

namespace OblaVan.RentaDor.OutlookAddIn
{
	/// <summary>
	/// The body of an Outlook 2007 item window, whose editor is Word.
	/// </summary>
	internal class Outlook2007
	{
		internal static string GetRtfDataFromInspector(SafeInspector safeInspector)
		{
			return safeInspector.RTFEditor.RTFText;
		}

		/// <summary>
		/// Word takes RTF in through a file: the document's content is replaced by the file's.
		/// </summary>
		internal static void WriteRtfToDocument(Word.Document document, string rtfData)
		{
			string rtfFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rtf");
			File.WriteAllText(rtfFile, rtfData, Encoding.Default);
			try
			{
				object missing = Missing.Value;
				Word.Range content = document.Content;
				content.Delete(ref missing, ref missing);
				content.InsertFile(rtfFile, ref missing, ref missing, ref missing, ref missing);
			}
			finally
			{
				File.Delete(rtfFile);
			}
		}
	}
}
