/*
 * A mutable key and value pair, with shorthands for string keys and for string keys with string
 * values.
 */
namespace VelraTro.Model
{
    public class KeyValue<TKey, TValue>
    {
        public virtual TKey Key { get; set; }
        public virtual TValue Value { get; set; }
    }
    public class KeyValue<TValue> : KeyValue<string, TValue> { }
    public class KeyValue : KeyValue<string, string> { }
}
