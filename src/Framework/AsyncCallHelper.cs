using System;
using System.Windows.Forms;

using Brarovo.Framework.Data;

namespace Brarovo.Windows.Forms.Helper {
	public class AsyncCallHelper {
		private readonly IWin32Window owner;

		public AsyncCallHelper(IWin32Window owner) {
			this.owner = owner;
		}

		/// <summary>
		/// Runs the call; when it fails, shows the error over the owner and returns false.
		/// </summary>
		public bool Call<T>(ServiceCall<T> call) {
			try {
				call.CallSync();
				return true;
			} catch (Exception e) {
				MessageBox.Show(this.owner, e.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
	}
}
