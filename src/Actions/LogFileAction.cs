/*
 * Appends each event that passes the filters to a text file, as one line holding the event's
 * ToString text.
 */
using System.IO;
using Rensatix.Attributes;
using Rensatix.Resources;
using Rensatix.Events;

namespace Rensatix.Actions
{
    public class LogFileAction : EventAction
    {
        public LogFileAction()
        {
            Filename = "";
        }

        public override void DoAction(Event e)
        {
            // The file is opened in append mode for each event, and any exception from opening or
            // writing is caught and ignored.
            try
            {
               TextWriter w = new StreamWriter(this.Filename, true);
                w.WriteLine("{0}", e.ToString());
                w.Close();
            }
            catch
            {

            }
        }

        public string Filename
        {
            get
            {
                return (string)ReadProperty(() => Filename);
            }
            set
            {
                WriteProperty(() => Filename, value);
            }
        }
    }
}
