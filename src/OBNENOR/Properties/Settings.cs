namespace OBNENOR.Properties {

    internal sealed partial class Settings {

        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        /// <summary>
        /// Every value is set again before saving: Mono's settings provider writes a value that was
        /// never set as empty, so after a save and reload Url, AccountNo and the rest would be lost.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
