/*
 * Holds a named, coloured list of double values. The indexer, Add, AddRange and Clear all act on
 * one private list, and the data property returns that same list, so changes made through it show
 * up in Count and the indexer.
 */
using System.Collections.Generic;

using System.Drawing;

namespace Charting
{
    public class Series
    {
        private List<double> _data = new List<double>();
        public string Name = string.Empty;
        public Color color = Color.Empty;
        
        public Series(string Name,Color color)
        {
            this.Name = Name;
            this.color = color;
        }

        /// <summary>
        /// The index must lie from 0 to Count - 1, or List throws ArgumentOutOfRangeException; the
        /// setter only replaces an existing value and never appends.
        /// </summary>
        public double this[int index]
        {
            get
            {
                return _data[index];
            }
            set
            {
                _data[index] = value;
            }
        }

        public void Add(double value)
        {
            _data.Add(value);
        }

        public void AddRange(double[] values)
        {
            _data.AddRange(values);
        }

        public void Clear()
        {
            _data.Clear();
        }
        /// <summary>
        /// 数据个数
        /// </summary>
        public int Count { get { return data.Count; } }

        /// <summary>
        /// 数据集
        /// </summary>
        public List<double> data { get { return _data; } }
    }
}
