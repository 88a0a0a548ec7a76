namespace MEdiaSpaceHome.Properties {
    using System.Configuration;

    internal sealed partial class Settings {
        /// <summary>
        /// Mono's settings provider saves a setting that still holds its default as an empty value,
        /// which then replaces the default; each is set to its own value before saving.
        /// </summary>
        public Settings() {
            this.SettingsSaving += delegate {
                foreach (SettingsProperty property in this.Properties) {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
