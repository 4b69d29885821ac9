/*
 * In-memory IPIMAttachment whose properties store values unchanged; AsArray reads and writes the
 * private field byteArray.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMAttachment : IPIMAttachment
	{
		public PIMAttachment()
		{
		}

		#region IPIMAttachment Members

		string displayName;
		string fileName;
		string pathName;
		/// <summary>
		/// Size is not computed from the content in byteArray; the two are set separately.
		/// </summary>
		int size;
		object byteArray;
		/// <summary>
		/// Defaults to ByReference, value 0, until assigned.
		/// </summary>
		AttachmentType type;

		public string DisplayName
		{
			get{return displayName;}
			set{displayName = value;}
		}

		public string FileName
		{
			get{return fileName;}
			set{fileName = value;}
		}

		public string PathName
		{
			get{return pathName;}
			set{pathName = value;}
		}

		public int Size
		{
			get{return size;}
			set{size = value;}
		}

		public object AsArray
		{
			get{return byteArray;}
			set{byteArray = value;}
		}

		public AttachmentType Type
		{
			get{return type;}
			set{type = value;}
		}
		#endregion
	}
}
