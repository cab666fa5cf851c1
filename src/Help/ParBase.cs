namespace Rensatix.Help {
    using System.Xml.Linq;

    /// <summary>
    /// One paragraph of a help page; saved as a Line element with its CLR type name (HelpPages).
    /// </summary>
    public abstract class ParBase {
        public ParBase() {
        }

        public abstract object[] CreateXContent();

        public abstract void UpdateFromXContent(XElement x);
    }
}
