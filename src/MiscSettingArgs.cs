/*
 * Event argument type with no members, so it carries only its type.
 */
using System;

namespace SolmeLor
{
    public class MiscSettingArgs : EventArgs
    {
    }
}
