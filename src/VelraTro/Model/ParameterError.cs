/*
 * Holds one request parameter's name and its error messages.
 */
namespace VelraTro.Model
{
    public class ParameterError
    {
        private IList<string> _errors;

        public virtual string ParamName { get; set; }
        public virtual IList<string> ErrorMessages
        {
            get => _errors;
            set
            {
                // When value.HasVal() is true and L.Text is non-null, each message goes into a new
                // list as (string)L.Text[message], or as the original text if that lookup is
                // blank. Otherwise the given list itself is stored unchanged, null included.
                if (value.HasVal() && L.Text != null)
                {
                    _errors = new List<string>();
                    foreach (var val in value)
                    {
                        var _val = (string)L.Text[val];
                        _errors.Add(string.IsNullOrWhiteSpace(_val) ? val : _val);
                    }
                }
                else
                {
                    _errors = value;
                }
            }
        }
    }
}
