/*
 * Event data holding a member id, its source form kind, and that form's arguments.
 */
using System;

namespace SolmeLor
{
    public class MemberDetailArgs : EventArgs
    {
        public int memberId;
        public FormKind fromForm;
        public EventArgs fromArgs = new EventArgs();
    }

}
