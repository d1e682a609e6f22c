using System.Windows.Forms;
using Dialogs;
using System;
using System.Globalization;
using System.IO;

namespace Welsabex
{
    /// <summary>
    /// Общи данни на програмата.
    /// </summary>
    public static class globals
    {
        public static welsabexDataSet data;
        public static Settings settings;
        /// <summary>
        /// Влезлият служител.
        /// </summary>
        public static СлужителиRow user;
        public static ReceiptBook book;
        /// <summary>
        /// Десетичният знак на културата и другият от "." и ",".
        /// </summary>
        public static string DecPoint = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        public static string FalseDecPoint = DecPoint == "." ? "," : ".";
        public static string HelpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Welsabex.chm");
        public static string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml");
        public static string ProductSerial;
        public static RegistrationType RegType;
        /// <summary>
        /// Контролата за регистрация.
        /// </summary>
        public static Solar.Solarcontrol oSolar;
    }

    /// <summary>
    /// Възможни състояния на регистрацията
    /// </summary>
    public enum RegistrationType
    {
        /// <summary>
        /// Изтекла регистрация.
        /// </summary>
        Expired = 0,
        /// <summary>
        /// Пробен период.
        /// </summary>
        Trial = 1,
        /// <summary>
        /// Регистрирана версия.
        /// </summary>
        Registered = 2
    }

    /// <summary>
    /// Начин за запазване на промените.
    /// </summary>
    public enum SaveType
    {
        /// <summary>
        /// След всяка промяна - питам потребителя дали да запази.
        /// </summary>
        PromtToSave = 0,
        /// <summary>
        /// След всяка промяна - автоматично запазвам.
        /// </summary>
        AlwaysSave = 1,
        /// <summary>
        /// Не запазвам. Потребителя сам запазва.
        /// </summary>
        NeverSave = 2
    }
}
