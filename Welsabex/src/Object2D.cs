namespace Welsabex
{
    /// <summary>
    /// Двойка стойности.
    /// </summary>
    public class Object2D
    {
        public object obj1, obj2;
    }
}
