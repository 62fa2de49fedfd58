namespace PelvoRo.Properties {
    
    
    // This class allows you to handle specific events on the settings class:
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// Mono's settings provider saves a value that was never assigned as an empty one, which
        /// the next load then reads instead of the default (the intro paragraphs and report
        /// templates would come back empty). Each such value is assigned to itself first, so the
        /// save writes it in full.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                if (!value.IsDirty) {
                    value.PropertyValue = value.PropertyValue;
                }
            }
        }
    }
}
