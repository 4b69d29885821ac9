// The PowerPoint interfaces that the interop's declarations name as member types, bases and coclass
// interfaces, with only the members that the declared classes and the program use.
using System;
using System.Runtime.InteropServices;

namespace ppt2000
{
	/// <summary>
	/// Each empty ComImport interface still names a COM type by its Guid. Casting a COM object to
	/// it asks that object for the interface through QueryInterface and throws InvalidCastException
	/// if the object lacks it, but with no members nothing can be called through it. TypeLibType
	/// 0x10c0 combines the TypeLibTypeFlags FDispatchable, FNonExtensible and FDual.
	/// </summary>
	[ComImport, Guid("E3C91278-C5C6-4E2B-9375-8AB6863D9548"), TypeLibType((short) 0x10c0)]
	public interface ActionSettings
	{
	}

	[ComImport, Guid("4FB278C7-5C6E-4423-B784-2427337BD5BB"), TypeLibType((short) 0x10c0)]
	public interface Adjustments
	{
	}

	[ComImport, Guid("5B998758-516F-4CB1-9AA5-3031C46C01DB"), TypeLibType((short) 0x10c0)]
	public interface AnimationSettings
	{
	}

	[ComImport, Guid("1C6CA765-AC45-42C8-9700-B2DCF0CEF87F"), TypeLibType((short) 0x10c0)]
	public interface BulletFormat
	{
	}

	[ComImport, Guid("19894682-F129-456F-B3DB-99975C0E3DDE"), TypeLibType((short) 0x10c0)]
	public interface CalloutFormat
	{
	}

	[ComImport, Guid("306FDC44-7493-4D0D-A3D8-7E979A2443FB"), TypeLibType((short) 0x10c0)]
	public interface CellRange
	{
	}

	[ComImport, Guid("D8055312-A770-46E3-ADF1-D5A64467F8E2"), TypeLibType((short) 0x10c0)]
	public interface Collection
	{
	}

	[ComImport, Guid("03D76F04-0C33-49E9-9F52-3EC4FAAFD92B"), TypeLibType((short) 0x10c0)]
	public interface DocumentWindow
	{
	}

	[ComImport, Guid("2667E328-F077-4747-8F10-6B96DF20229A"), TypeLibType((short) 0x10c0)]
	public interface OLEFormat
	{
	}

	[ComImport, Guid("F999D1DE-B6FD-428A-A342-8A6096777434"), TypeLibType((short) 0x10c0)]
	public interface PPControl
	{
	}

	[ComImport, Guid("2065B769-6095-4F24-9E82-D72498AFD6DE"), TypeLibType((short) 0x10c0)]
	public interface RGBColor
	{
	}

	[ComImport, Guid("2A5838D4-2915-49BD-BD77-4F31345BEBA1"), TypeLibType((short) 0x10c0)]
	public interface ShadowFormat
	{
	}

	[ComImport, Guid("761E567B-8850-4C36-A359-F211F5F8242B"), TypeLibType((short) 0x10c0)]
	public interface ShapeRange
	{
	}

	[ComImport, Guid("352F4174-86BF-442A-876C-163AB0A36E94"), TypeLibType((short) 0x10c0)]
	public interface SlideRange
	{
	}

	[ComImport, Guid("F6D16C7B-6089-46A5-8C8A-0FEF3750E1AA"), TypeLibType((short) 0x10c0)]
	public interface SoundFormat
	{
	}

	[ComImport, Guid("019CDCC9-D9F6-4CFE-ABEA-DE3A8A6432F7"), TypeLibType((short) 0x10c0)]
	public interface Table
	{
	}

	[ComImport, Guid("B13A560C-C8B1-481B-850E-DCB3679C9046"), TypeLibType((short) 0x10c0)]
	public interface Tags
	{
	}

	[ComImport, Guid("75FCECD4-58A0-488E-942D-85E9A1394350"), TypeLibType((short) 0x10c0)]
	public interface TextEffectFormat
	{
	}

	[ComImport, Guid("D5F2011A-2306-4693-A0E5-9134995F7523"), TypeLibType((short) 0x10c0)]
	public interface TextFrame
	{
	}

	[ComImport, Guid("14A3F1AB-D506-4E02-88E8-5B10DF8E1775"), TypeLibType((short) 0x10c0)]
	public interface TextStyle
	{
	}

	[ComImport, Guid("FDD9C178-657B-4E94-BA92-75E0AE31AB20"), TypeLibType((short) 0x10c0)]
	public interface TextStyleLevel
	{
	}

	/// <summary>
	/// Application and Master add nothing of their own, so a cast to them obtains the interface by
	/// this Guid and calls go through the base interface's members.
	/// </summary>
	[ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B")]
	public interface Application : _Application
	{
	}

	[ComImport, Guid("9149346C-5A91-11CF-8700-00AA0060263B")]
	public interface Master : _Master
	{
	}

	[ComImport, Guid("B4E344D5-1AF2-4114-8BF7-9A9E440BF8C5"), TypeLibType((short) 0x10c0)]
	public interface _Slide
	{
	}

	/// <summary>
	/// The Slide interface shares _Slide's Guid, and the CoClass attribute lets C# code write new
	/// Slide(), which creates a SlideClass and returns it as this interface.
	/// </summary>
	[ComImport, Guid("B4E344D5-1AF2-4114-8BF7-9A9E440BF8C5"), CoClass(typeof(SlideClass))]
	public interface Slide : _Slide
	{
	}

	/// <summary>
	/// TypeLibType 16 is FHidden, and ComVisible(false) keeps this event interface out of COM; it
	/// only carries .NET event members, of which there are none here.
	/// </summary>
	[ComVisible(false), TypeLibType((short) 16)]
	public interface SldEvents_Event
	{
	}
}
