// The Pp* enums that the PowerPoint interop's declarations name, with the values they use.
namespace ppt2000
{
	/// <summary>
	/// An enum with no members still holds any int, so a number cast to it or returned through the
	/// interop keeps its value and prints as that number.
	/// </summary>
	public enum PpBaselineAlignment
	{
	}

	public enum PpColorSchemeIndex
	{
	}

	public enum PpDateTimeFormat
	{
	}

	public enum PpDirection
	{
	}

	public enum PpExportMode
	{
		ppRelativeToSlide = 1
	}

	public enum PpFileDialogType
	{
	}

	public enum PpFrameColors
	{
	}

	public enum PpMarkerType
	{
	}

	public enum PpMediaType
	{
	}

	public enum PpParagraphAlignment
	{
	}

	public enum PpPlaceholderType
	{
	}

	public enum PpPrintColorType
	{
	}

	public enum PpPrintHandoutOrder
	{
	}

	public enum PpPrintOutputType
	{
	}

	public enum PpPrintRangeType
	{
	}

	/// <summary>
	/// Each member carries an explicit value because the interop passes the number itself; an
	/// implicit member would count up from the one before it.
	/// </summary>
	public enum PpSaveAsFileType
	{
		ppSaveAsPresentation = 1,
		ppSaveAsDefault = 11
	}

	public enum PpShapeFormat
	{
	}

	public enum PpSlideSizeType
	{
	}

	public enum PpTextStyleType
	{
	}

	public enum PpUpdateOption
	{
	}

	public enum PpViewType
	{
	}
}
