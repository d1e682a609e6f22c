using System;

namespace Welsabex
{
    /// <summary>
    /// Общи функции.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Дата и час като текст.
        /// </summary>
        public static string GetDateTimeString(DateTime data)
        {
            return data.ToShortDateString() + " " + data.ToShortTimeString();
        }

        /// <summary>
        /// Дата и час от клетка с данни; празна клетка дава празен текст.
        /// </summary>
        public static string GetDateTimeString(object data)
        {
            if (data == DBNull.Value)
                return "";
            return GetDateTimeString(Convert.ToDateTime(data));
        }

        /// <summary>
        /// Сума във валутата на културата.
        /// </summary>
        public static string GetCurrencyString(double value)
        {
            return value.ToString("C2");
        }

        /// <summary>
        /// Регистрира програмата с ключа; регистрирана е само ако контролата го приеме (връща 0).
        /// </summary>
        public static void RegisterApplication(string key)
        {
            if (globals.oSolar.RegisterApplication(globals.ProductSerial, key, globals.oSolar.ApplicationName, globals.oSolar.ApplicationKey) == 0)
                globals.RegType = RegistrationType.Registered;
        }
    }
}
