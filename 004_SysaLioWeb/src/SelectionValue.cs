namespace SysaLio.Web
{
    // One selection that a client sends back with a report or selector request.
    public class SelectionValue
    {
        public string ParameterName { get; set; }

        public string Value { get; set; }

        public string Text { get; set; }
    }
}
