using System;
using System.Collections.Generic;

namespace Brarovo.Framework.Common {
	public static class StringExtensions {
		public static String Join(this IEnumerable<String> values, String separator) {
			return String.Join(separator, values);
		}
	}
}

namespace Brarovo.Common.Extensions {
	public static class NullableExtensions {
		/// <summary>
		/// The value, or the type's default when there is none.
		/// </summary>
		public static T GetValueOrFakeDefault<T>(this T? value) where T : struct {
			return value.GetValueOrDefault();
		}
	}
}
