// Stand-in for the resource customizer of the third-party docking and grid controls that Window1
// uses: the text of the stand-in's own named strings.
using System.Collections.Generic;

namespace Infragistics.Shared
{
    public class ResourceCustomizer
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "ClosePaneMenuItem", "Close" },
        };

        /// <summary>
        /// Returns the text of the named string, or null for a name this table doesn't hold.
        /// </summary>
        public string GetCustomizedString(string name)
        {
            string text;
            return this.strings.TryGetValue(name, out text) ? text : null;
        }
    }
}

namespace Infragistics.Windows
{
    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }
}
