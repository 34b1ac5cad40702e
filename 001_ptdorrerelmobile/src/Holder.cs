/*
 * Wraps any managed value in a Java object so adapters can return it.
 */
using Java.Lang;

namespace pt.dorrerel.mobile
{
    public class Holder<T> : Object
    {
        public readonly T Value;
        public Holder(T value)
        {
            Value = value;
        }
    }
}
