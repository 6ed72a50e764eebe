/*
 * Lets a sequence of strings call Join with a separator.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Framework.Common {
	public static class StringExtensions {
		public static String Join(this IEnumerable<String> values, String separator) {
			return String.Join(separator, values);
		}
	}
}
