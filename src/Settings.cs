/*
 * Settings exposes one shared instance through Instance, with a Mode flag that any caller can read
 * or change. SettingCongif is a separate serializable class that keeps its LoggingMode flag in its
 * own field.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;


namespace DAG
{
    public class Settings
    {
        private static readonly Settings instance = new Settings();
        private Boolean _mode;

        public static Settings Instance
        {
            get
            {
                return instance;
            }
        }
        public bool Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
    }


    [Serializable]
    public class SettingCongif
    {
        private Boolean _mode;

        public Boolean LoggingMode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }
    }
}
