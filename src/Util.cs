/*
 * Static string checks for short switch codes: the first character 'h' or 's' marks a hard or soft
 * switch, and the middle character of three-character codes marks open ('o') or closed ('c').
 */
using UnityEngine;

public class Util {


	public static string GetCellNumber(string source) {
		if (source.Length < 2) {
			return string.Empty;
		}

		// Returns the last character as a string, so "h3" gives "3"; strings shorter than two
		// characters give an empty string.
		return string.Empty + source[source.Length - 1];
	}

	public static bool IsHardSwitch(string source) {
		if (source == null || source.Equals(string.Empty)) {
			return false;
		}

		return source [0].Equals ('h');
	}

	public static bool IsSoftSwitch(string source) {
		if (source == null || source.Equals(string.Empty)) {
			return false;
		}

		return source [0].Equals ('s');
	}

	public static bool IsOpenSwitch(string source){
		if (source.Length == 3 && source [1] == 'o') {
			return true;
		} else if (source.Length == 2) {
			// A two-character code starting with 'h' or 's' counts as both open and closed.
			if (IsHardSwitch (source) || IsSoftSwitch (source)) {
				return true;
			}
		}

		return false;
	}

	public static bool IsCloseSwitch(string source){
		if (source.Length == 3 && source [1] == 'c') {
			return true;
		} else if (source.Length == 2) {
			if (IsHardSwitch (source) || IsSoftSwitch (source)) {
				return true;
			}
		}

		return false;
	}
}
