using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Welsabex
{
    /// <summary>
    /// Книгата с рецепти, от които се продава в прозореца за рецепти.
    /// </summary>
    public class ReceiptBook
    {
        public List<Receipt> receipts = new List<Receipt>();

        /// <summary>
        /// Прочита книгата от XML файл.
        /// </summary>
        public static ReceiptBook Load(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                return (ReceiptBook)new XmlSerializer(typeof(ReceiptBook)).Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// Рецепта: име и продуктите за една порция.
    /// </summary>
    public class Receipt
    {
        public string Name;
        public List<Product> products = new List<Product>();
    }

    /// <summary>
    /// Продукт от рецепта: името му в таблица Продукти и количеството за една порция.
    /// </summary>
    public class Product
    {
        public string Name;
        public float Quantity;
    }
}
