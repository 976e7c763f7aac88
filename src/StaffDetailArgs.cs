/*
 * Event arguments holding a staff card ID and name, plus a source form kind and its arguments.
 */
using System;

namespace SolmeLor
{
    public class StaffDetailArgs : EventArgs
    {
        public string CardId = string.Empty;
        public string Name = string.Empty;
        public FormKind fromForm;
        public EventArgs fromArgs = new EventArgs();
    }
}
