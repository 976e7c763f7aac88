/*
 * Lists the PC/SC smart-card readers visible system-wide, opening a short-lived system-scope
 * context on each call.
 */
using PCSC;
using PCSC.Exceptions;
using SolmeLor.Properties;
using System;
using static SolmeLor.Program;

namespace SolmeLor
{
    internal class CardReaderDevices
    {

        public static string[] GetReaders()
        {
            try
            {
                using (var context = ContextFactory.Instance.Establish(SCardScope.System))
                    return context.GetReaders();
            }
            catch (PCSCException ex)
            {
                logger.WriteLog(new LogEventArgs($"【CardReaderDevices】GetReaders() Failed: {ex.Message}"));
                // PC/SC failures are logged and turned into an empty array, so callers get an
                // empty list rather than an exception.
                return Array.Empty<string>();
            }
        }
    }
}
