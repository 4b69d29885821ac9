/*
 * Static helpers for editing an MSHTML document: finding an enclosing element by tag, copying
 * border styling between table cells, and setting width or height as inline CSS.
 */
using System;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
	/// <summary>
	/// Summary description for HTMLUtils.
	/// </summary>
	public class HTMLUtils
	{
        public static mshtml.IHTMLElement GetNearestSpecifiedElement(mshtml.IHTMLElement element, String tag)
		{
            // The walk starts at the element itself and climbs parentElement until the root.
            // tagName is uppercased before the comparison, so tag must be uppercase, e.g. "TD".
            for (; element != null; element = element.parentElement)
			{                
				if (element.tagName.ToUpper() == tag)
				{
					return element;
				}
			}
			return null;
		}

        public static void CopyCellStyle(mshtml.IHTMLElement dstElement, mshtml.IHTMLElement srcElement)
		{
            // Both elements must be table cells, because the IHTMLTableCell cast used for vAlign
            // fails otherwise.
            mshtml.IHTMLStyle srcStyle = srcElement.style;
            mshtml.IHTMLStyle dstStyle = dstElement.style;

            //copy style
            dstStyle.borderStyle = srcStyle.borderStyle;
            dstStyle.borderWidth = srcStyle.borderWidth;
            dstStyle.borderColor = srcStyle.borderColor;
            
            //copy attributes            
            ((mshtml.IHTMLTableCell)dstElement).vAlign = ((mshtml.IHTMLTableCell)srcElement).vAlign;
		}

        public static void SetElementWidth(mshtml.IHTMLElement dstElement, String value)
        {
            try
            {
                // Removing the attribute leaves the inline style as the only width; errors are
                // swallowed, so callers get no signal.
                dstElement.removeAttribute("width", 0);
                mshtml.IHTMLStyle dstStyle = dstElement.style;
                dstStyle.width = value;
            }
            catch { }
        }

        public static void SetElementHeight(mshtml.IHTMLElement dstElement, String value)
        {
            try
            {
                dstElement.removeAttribute("height", 0);
                mshtml.IHTMLStyle dstStyle = dstElement.style;
                dstStyle.height = value;
            }
            catch { }
        }
	}
}
