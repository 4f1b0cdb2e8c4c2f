/*
 * Asks the user to solve an addition in a modal Android dialog and reports through userVerified
 * whether the typed answer equals the sum. The operands come from Randomizer with bounds 50–70 and
 * 10–20, so the user answers questions like "55 + 12 = ?". Game focus is released before the
 * dialog and restored from either button handler.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

using Microsoft.Xna.Framework;

using GalveVel.Core.Localization;

namespace GalveVel.Core.Social
{
    public static class ParentalGuard
    {
        public static void VerifyUser(Action<bool> userVerified)
        {
            int addendumA = Helpers.Randomizer.RandomInt(50, 70);
            int addendumB = Helpers.Randomizer.RandomInt(10, 20);

            int result = addendumA + addendumB;

            // Paired with the GetFocus call in each button handler; the dialog is not cancelable,
            // so only those buttons close it and focus is always given back.
            GameContext.Current.LostFocus();

            // The dialog is built on the main thread, so VerifyUser returns before the user
            // answers, and the result arrives only through the callback.
            Helpers.TaskHelper.ExecuteOnMainThread(() =>
                {
                    var guessText = new EditText(Game.Activity);
                    guessText.Hint = string.Format("{0} + {1} = ?", addendumA, addendumB);

                    new AlertDialog.Builder(Game.Activity)
                        .SetTitle(Localizations.GetResource("PGTE_AlertTitle"))
                        .SetMessage("")
                        .SetView(guessText)
                        .SetCancelable(false)
                        .SetPositiveButton(
                            Localizations.GetResource("Ok"),
                            (s, e) =>
                            {
                                int answer = -1;

                                // Empty or non-numeric text fails TryParse and yields false; e.g.
                                // with 55 + 12, only the text "67" verifies.
                                bool verified = int.TryParse(guessText.Text, out answer) && answer == result;
                                if (userVerified != null)
                                    userVerified(verified);

                                GameContext.Current.GetFocus();
                            })
                        .SetNegativeButton(
                            Localizations.GetResource("Cancel"),
                            (s, e) =>
                            {
                                if (userVerified != null)
                                    userVerified(false);

                                GameContext.Current.GetFocus();
                            })
                        .Show();
                });
        }
    }
}
