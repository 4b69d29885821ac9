/*
 * Describes one attachment: names, path, size, content held as an untyped object, and its
 * AttachmentType.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMAttachment
	{
		string DisplayName{get;set;}
		string FileName{get;set;}
		string PathName{get;set;}
		int Size{get;set;}
		object AsArray{get;set;}
		AttachmentType Type{get;set;}
	}
}
