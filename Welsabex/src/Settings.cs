/*
 * Keeps the main font, the save behaviour and the registered name, and writes them to an XML file
 * as a Settings element with one child per value. Load reads back the same three children and
 * expects them to be there in the form Save wrote. If the file is missing, Load returns the
 * defaults set by the field initializers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Linq;

namespace Welsabex
{
    /// <summary>
    /// Настройки на програмата, пазени в XML файл.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Invariant strings keep the font text the same whatever the current culture's list
        /// separator and decimal mark are, so a file written under one culture loads under another.
        /// </summary>
        private static readonly TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));

        public Font MainFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        public SaveType saveType = SaveType.PromtToSave;
        public string RegisteredTo;

        /// <summary>
        /// Записва настройките във файла.
        /// </summary>
        public void Save(string file)
        {
            // The enum is written by name, which is what Enum.Parse in Load expects. A null
            // RegisteredTo is written as an empty element, and it reads back as an empty string,
            // not null.
            new XElement("Settings",
                new XElement("MainFont", fontConverter.ConvertToInvariantString(MainFont)),
                new XElement("saveType", saveType),
                new XElement("RegisteredTo", RegisteredTo)).Save(file);
        }

        /// <summary>
        /// Зарежда настройките от файла; ако го няма - настройките по подразбиране.
        /// </summary>
        public static Settings Load(string file)
        {
            Settings settings = new Settings();
            if (!File.Exists(file))
                return settings;
            XElement root = XElement.Load(file);
            settings.MainFont = (Font)fontConverter.ConvertFromInvariantString((string)root.Element("MainFont"));
            settings.saveType = (SaveType)Enum.Parse(typeof(SaveType), (string)root.Element("saveType"));
            settings.RegisteredTo = (string)root.Element("RegisteredTo");
            return settings;
        }
    }
}
