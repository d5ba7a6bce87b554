/*
 * A response entity holding Items of type TIEnumerable. The type parameter is unconstrained, so
 * any type fits despite the name.
 */
namespace VelraTro.Model
{
    public class IEnumerableResult<TIEnumerable> : IResponse, IEntity
    {
        public IEnumerableResult()
        { }

        public IEnumerableResult(TIEnumerable items) => Items = items;

        public TIEnumerable Items { get; set; }
    }
}
