// Small replacement for Farseer Physics (no package is served): a pair of values.
namespace FarseerPhysics.Common
{
    /// <summary>
    /// Two values reached by index 0 and 1, such as the points of a contact.
    /// </summary>
    public struct FixedArray2<T>
    {
        private T _value0;
        private T _value1;

        public T this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return _value0;
                    case 1: return _value1;
                    default: throw new System.IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: _value0 = value; break;
                    case 1: _value1 = value; break;
                    default: throw new System.IndexOutOfRangeException();
                }
            }
        }
    }
}
