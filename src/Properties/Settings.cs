namespace MC.Properties {

    internal sealed partial class Settings {

        /// <summary>
        /// Mono's settings provider writes a setting that still holds its default as an empty
        /// value, which reads back as no value: give each its own value again, so that all are written.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
