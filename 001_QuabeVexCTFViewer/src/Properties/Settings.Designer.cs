using System.Configuration;

namespace QuabeVex.CTF.Viewer.Properties {
	internal sealed class Settings : ApplicationSettingsBase {
		
		private static Settings defaultInstance = new Settings();

        public static Settings Default {
			get {
				return defaultInstance;
			}
		}

		public Settings() {
		}
	}
}
