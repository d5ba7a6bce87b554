/*
 * A generic id and name pair, with shorthands for string names and for long ids with string names.
 */
namespace VelraTro.Model
{
    public class IdName<TId, TName>
    {
        public TId Id { get; set; }
        public TName Name { get; set; }
    }
    public class IdName<TId> : IdName<TId, string> { }
    public class IdName : IdName<long> { }
}
