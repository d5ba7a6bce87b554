/*
 * Wraps a sequence in Items. The sequence is stored as given and is not enumerated here.
 */
namespace VelraTro.Model
{
    public class IEnumerableResponse<TItem>
    {
        public IEnumerableResponse()
        { }
        public IEnumerableResponse(IEnumerable<TItem> items)
        {
            Items = items;
        }
        public IEnumerable<TItem> Items { get; set; }
    }
}
