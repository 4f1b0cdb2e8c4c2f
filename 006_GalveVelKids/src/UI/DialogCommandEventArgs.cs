/*
 * Carries the DialogCommand an event reports; Command can be reassigned after construction.
 */
using System;

namespace GalveVel.Kids.UI
{
    public class DialogCommandEventArgs : EventArgs
    {
        public DialogCommandEventArgs(DialogCommand command)
        {
            this.Command = command;
        }

        public DialogCommand Command { get; set; }
    }
}
