using System;

namespace SolmeLor
{
    public class WelcomeArgs : EventArgs
    {
        public int memberId;
        public int visitId;
    }

    /// <summary>
    /// Holds the same fields as WelcomeArgs but is a separate type.
    /// </summary>
    public class WelcomeInputArgs : EventArgs
    {
        public int memberId;
        public int visitId;
    }
}
