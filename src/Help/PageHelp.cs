/*
 * Holds a help page's key and title plus a ParBase list filled through Lines.
 */
using System.Collections.Generic;

namespace Rensatix.Help
{
    public class PageHelp
    {
        public string Key;
        public string Title;

        public List<ParBase> Lines { get { return _lines; } }
        List<ParBase> _lines = new List<ParBase>();
    };
}
