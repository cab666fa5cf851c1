using System.Windows.Forms;
using Rensatix.Resources;
using Rensatix.Events;

namespace Rensatix.Actions
{
    public class DialogAction : EventAction
    {
        public DialogAction()
        {
            DialogText = "";
        }

        public override void DoAction(Event e)
        {
            if (e is UserConfirmEvent)
                return;

            string text = e.ToString();
            if (!string.IsNullOrEmpty(DialogText))
                text = DialogText + "\n" + text;

            MessageBox.Show(text, TextStrings.DialogAction);
            this.Project.ProcessEvent(new UserConfirmEvent(e));
        }

        public string DialogText
        {
            get { return (string)ReadProperty(() => DialogText); }
            set { WriteProperty(() => DialogText, value); }
        }
    }
}
