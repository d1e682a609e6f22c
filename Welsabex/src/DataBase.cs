using System;
using System.Data;
using System.IO;

namespace Welsabex
{
    /// <summary>
    /// Съхранение на данните: по един XML файл за таблица в папката Folder, във вида, в който
    /// прозорецът за редактиране на базата импортира и експортира таблица.
    /// </summary>
    public static class DataBase
    {
        /// <summary>
        /// Папката с данните.
        /// </summary>
        public static string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// Зарежда всички таблици от папката в нов набор от данни.
        /// </summary>
        public static welsabexDataSet Load()
        {
            welsabexDataSet data = new welsabexDataSet();
            foreach (DataTable table in data.Tables)
            {
                string file = GetFile(table);
                if (!table.TableName.EndsWith("TID") && File.Exists(file))
                {
                    table.ReadXml(file);
                }
            }
            data.AcceptChanges();
            return data;
        }

        /// <summary>
        /// Записва една таблица и приема нейните промени.
        /// </summary>
        public static void SaveDataTable(DataTable table)
        {
            table.WriteXml(GetFile(table), XmlWriteMode.IgnoreSchema);
            table.AcceptChanges();
        }

        /// <summary>
        /// Записва всички таблици без виртуалните (TID).
        /// </summary>
        public static void SaveDataSet(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                if (!table.TableName.EndsWith("TID"))
                {
                    SaveDataTable(table);
                }
            }
        }

        private static string GetFile(DataTable table)
        {
            return Path.Combine(Folder, table.TableName + ".xml");
        }
    }
}
