/*
 * Parses dates with a fixed culture, falling back to a fixed default date, and parses numbers with
 * a fallback of zero.
 */
using System;
using System.Globalization;


internal static class TextUtilities {
	
	public static DateTime ParseDate(string text) {
		CultureInfo cultureInfo = new CultureInfo(StringTable.Resolve(-1550040527));
		// The default is returned when text fails to parse, but a null text doesn't throw and yields
		// DateTime.MinValue instead.
		DateTime dateTime = Convert.ToDateTime(StringTable.Resolve(-1550040507), cultureInfo);
		try {
			dateTime = Convert.ToDateTime(text, cultureInfo);
			return dateTime;
		} catch (Exception) {
		}
		
		return dateTime;
	}
	
	public static double ParseNumber(string text) {
		double num = 0;
		try {
			// Uses the current culture, so the decimal separator depends on the machine; null,
			// bad-format and overflowing input all give 0.
			num = Double.Parse(text);
		} catch (Exception) {
			num = 0;
		}
		
		return num;
	}
	
	public static bool IsFirstLater(string first, string second) {
		bool flag = true;
		DateTime dateTime = TextUtilities.ParseDate(first);
		DateTime dateTime1 = TextUtilities.ParseDate(second);
		// Only a strictly later date returns true, so equal dates, or two unparseable inputs that
		// both fall back to the default, return false.
		if (DateTime.Compare(dateTime, dateTime1) > 0) {
			flag = true;
		} else {
			flag = false;
		}

		return flag;
	}
	
	public static string FormatDate(DateTime date) {
		return date.ToString(StringTable.Resolve(-1550040492));
	}
}
