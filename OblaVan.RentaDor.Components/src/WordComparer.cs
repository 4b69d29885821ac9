/*
 * Orders two strings by comparing their lowercased forms, ignoring letter case.
 */
using System;

namespace OblaVan.RentaDor.Components
{
	public class WordComparer : System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			return ((string)x).ToLower().CompareTo(((string)y).ToLower());
		}
	}
}
