/*
 * Pairs a description text with a value of any type.
 */
namespace XConsoleControl
{
    public class LookupValues
    {
        private string desc;

        private object value;

        public string Desc { get; set; }

        public object Value { get; set; }
    }
}
