/*
 * Holds one shared ConfigSerialized instance, created on first access to Configuration, and the
 * user's Documents folder path, read once when the class is first used.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;
using UIConfig.Properties;

namespace UIConfig
{
    public static class UserConfiguration
    {
        static private Classes.ConfigSerialized Config = null;
        static public Classes.ConfigSerialized Configuration
        {
            get
            {
                if (Config != null)
                    return Config;
                Config = new Classes.ConfigSerialized();
                // Config is set by this point, so the recursive call returns it at once rather
                // than creating another instance.
                return Configuration;
            }
        }
        static public string UserDirName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    }
}
