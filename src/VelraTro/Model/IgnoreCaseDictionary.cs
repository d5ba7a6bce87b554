/*
 * A string-keyed dictionary whose keys compare ordinally ignoring case, so "Name" and "NAME" are
 * the same key.
 */
namespace VelraTro.Model
{
    public class IgnoreCaseDictionary<TValue> : Dictionary<string, TValue>
    {
        public IgnoreCaseDictionary() : base(StringComparer.OrdinalIgnoreCase) { }
    }
}
