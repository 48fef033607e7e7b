namespace GAS.Properties
{
    internal sealed partial class Settings
    {
        public override void Save()
        {
            // Mono saves each setting not assigned in this run as empty, not as its default: assign them all.
            foreach (global::System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
