namespace Converter.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono saves a setting that was not changed as an empty value, which would overwrite its
        /// default (BankNaplo "2", BankFokonyviSzama "3841"); every setting is set again before saving.
        /// </summary>
        public Settings()
        {
            SettingsSaving += (sender, e) =>
            {
                foreach (System.Configuration.SettingsProperty property in Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
