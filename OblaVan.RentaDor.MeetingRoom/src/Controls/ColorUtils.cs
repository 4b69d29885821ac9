/*
 * Converts HTML color text into System.Drawing colors. The constructor builds two lookup tables
 * once: one from KnownColor enum names, and one from name and hex pairs read from an embedded
 * string resource. GetColorFromHTMLStyle tries the resource table first, then the enum table, then
 * a literal #rrggbb value, and falls back to black.
 */
using System;
using System.Resources;
using System.Collections;
using System.Globalization;
using System.Drawing;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
	/// <summary>
	/// Summary description for ColorUtils.
	/// </summary>
	public class ColorUtils
	{
		private Hashtable KnownColorMap;
		private Hashtable HTMLColorMap;
		public ColorUtils()
		{
			KnownColorMap = GenerateKnownColorMap();
			HTMLColorMap = GenerateHTMLColorMap();
		}

		private Hashtable GenerateKnownColorMap()
		{
			Hashtable map = new Hashtable();
		
			String[] colorNames = Enum.GetNames(typeof(KnownColor));
			foreach (String color in colorNames)
			{
				// Lowercasing the key lets a trimmed, lowercased input such as "  Red " match
				// "red".
				map.Add(color.ToLower(), Color.FromName(color));
			}
			return map;
		}

		private Hashtable GenerateHTMLColorMap() 
		{
			Hashtable map = new Hashtable();
			ResourceManager resManager = new ResourceManager("OblaVan.RentaDor.MeetingRoom.Controls.MeetingNotesWebBrowserPod.Resource",typeof(MeetingNotesWebBrowser).Assembly);
			String res = resManager.GetString("HTMLColorMap");
			String[] colors = res.Split(new char[]{'\r','\n'},StringSplitOptions.RemoveEmptyEntries);
            foreach (String color in colors)
			{
				// Each line is read as a name followed by a '#'-prefixed hex value, and lines with
				// fewer than two fields are skipped.
				String[] pair = color.Split(new char[]{' '},StringSplitOptions.RemoveEmptyEntries);
				if(pair.Length >= 2)
				{
					// Replacing '#' with FF adds an opaque alpha: "#336699" becomes "FF336699",
					// which Int32.Parse reads as ARGB 0xFF336699.
					string paircolor = pair[1].Replace("#","FF");
					Color mappedColor = Color.FromArgb(Int32.Parse(paircolor,NumberStyles.HexNumber));
					// Add throws if the resource repeats a name.
					map.Add(pair[0],mappedColor);
				}
			}
			return map;
		}

		public  Color GetColorFromHTMLStyle(String htmlColor) 
		{
			if (htmlColor == null)
			{
				return Color.Black;
			}
			if(htmlColor == String.Empty)
			{
				return Color.Black;
			}
			
			String color = htmlColor.Trim().ToLower();
			if (HTMLColorMap.Contains(color))
			{
				return (Color)HTMLColorMap[color];
			}
			if (KnownColorMap.Contains(color))
			{
				return (Color)KnownColorMap[color];
			}
			if (color.StartsWith("#"))
			{
				// Only the six-digit form is read, so "#abc" falls through to black; non-hex
				// digits make Int32.Parse throw.
				if (color.Length == 7)
				{
					string SupportColor = "ff" + color.Substring(1, 6);
					return Color.FromArgb(Int32.Parse(SupportColor, NumberStyles.HexNumber));
				}
			}
			return Color.Black;
		}
	}
}
