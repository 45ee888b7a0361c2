using System.Configuration;

namespace GalmeVan.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Every value is assigned before the save: Mono's settings provider writes a value that was never assigned
        /// (a setting left at its default) as empty, and an empty LogFileName or ProxyAutType is read back.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }
    }
}
