/*
 * Plays the sound file named by Filename when an event reaches this action, skipping user-confirm
 * events and ignoring any playback error.
 */
using System.Media;

using Rensatix.Events;

namespace Rensatix.Actions
{
   public class PlaySoundAction : EventAction
   {
      public PlaySoundAction()
      {
         Filename = "";
      }

      public override void DoAction(Event e)
      {
         if (e is UserConfirmEvent)
            return;

         // Errors from loading or playing are swallowed, so a bad path never propagates out of
         // DoAction.
         try
         {
            var player = new SoundPlayer(Filename);
            player.Play();
         }
         // ReSharper disable EmptyGeneralCatchClause
         catch
         // ReSharper restore EmptyGeneralCatchClause
         {
            // Do nothing. 
         }
      }

      public string Filename
      {
         get { return (string)ReadProperty(() => Filename); }
         set { WriteProperty(() => Filename, value); }
      }
   }
}
