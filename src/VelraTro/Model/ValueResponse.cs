/*
 * Wraps a single value of type T in Value and serves as the base of ExistsResponse.
 */
namespace VelraTro.Model
{
    public class ValueResponse<T>
    {
        public virtual T Value { get; set; }
    }
}
