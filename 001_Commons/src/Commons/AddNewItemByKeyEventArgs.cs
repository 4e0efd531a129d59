/*
 * Event arguments that carry a single string key for an add-new-item event.
 */
using System;

namespace Commons
{
    public class AddNewItemByKeyEventArgs : EventArgs
    {
        public string Key;
    }
}
