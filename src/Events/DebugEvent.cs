/*
 * Event carrying free text that is stored through ReadProperty and WriteProperty and shown
 * unchanged as EventText.
 */
namespace Rensatix.Events
{
    public class DebugEvent : Event
    {
        public DebugEvent(string text)
        {
            Text = text;
        }

        public string Text
        {
            get { return (string)ReadProperty(() => Text); }
            set { WriteProperty(() => Text, value); }
        }

        public override string EventText
        {
            get { return Text; }
        }
    }
}
