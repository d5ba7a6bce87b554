/*
 * A boolean response whose Text is taken from an Exists' True or False text, depending on its
 * Value.
 */
namespace VelraTro.Model
{
    public class ExistsResponse : ValueResponse<bool>
    {
        public ExistsResponse()
        { }
        public ExistsResponse(Exists exists)
        {
            Value = exists.Value;
            Text = exists.Value ? exists.True : exists.False;
        }
        public virtual string Text { get; set; }
    }
}
