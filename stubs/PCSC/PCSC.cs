// Stand-in for the pcsc-sharp library (namespace PCSC), which NuGet does not serve here, with only the
// members the program calls; and for the card reader device behind it: readers are folders.
// The folder named by PCSC_VIRTUAL_READERS (default: "virtual-readers" beside the exe) is the smart-card
// service; each subfolder is one reader; a file "card" in it is a card on that reader, its text the ID in hex.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using PCSC.Exceptions;

namespace PCSC
{
    public enum SCardScope { User = 0, Terminal = 1, System = 2 }

    public enum SCardShareMode { Exclusive = 1, Shared = 2, Direct = 3 }

    [Flags]
    public enum SCardProtocol { Unset = 0, T0 = 1, T1 = 2, Any = T0 | T1 }

    public enum SCardReaderDisposition { Leave = 0, Reset = 1, Unpower = 2, Eject = 3 }

    public enum SCardError : uint
    {
        Success = 0,
        InvalidHandle = 0x80100003,
        UnknownReader = 0x80100009,
        NoService = 0x8010001D,
        NoSmartcard = 0x8010000C,
        RemovedCard = 0x80100069,
    }

    [Flags]
    public enum SCRState { Unaware = 0, Empty = 0x10, Present = 0x20 }

    public interface ICardReader : IDisposable
    {
        SCardProtocol Protocol { get; }
        IDisposable Transaction(SCardReaderDisposition disposition);
        int Transmit(IntPtr sendPci, byte[] sendBuffer, int sendBufferLength, SCardPCI receivePci, byte[] receiveBuffer, int receiveBufferLength);
    }

    public interface ISCardContext : IDisposable
    {
        void Establish(SCardScope scope);
        SCardError CheckValidity();
        string[] GetReaders();
        ICardReader ConnectReader(string readerName, SCardShareMode mode, SCardProtocol preferredProtocol);
    }

    public interface IContextFactory
    {
        ISCardContext Establish(SCardScope scope);
    }

    public class ContextFactory : IContextFactory
    {
        public static IContextFactory Instance { get; } = new ContextFactory();

        public ISCardContext Establish(SCardScope scope)
        {
            var context = new SCardContext();
            context.Establish(scope);
            return context;
        }
    }

    public class SCardPCI
    {
        /// <summary>
        /// Returns the protocol number cast to a pointer, not the address of a protocol control
        /// structure as the real GetPci does; Transmit here never reads it.
        /// </summary>
        public static IntPtr GetPci(SCardProtocol protocol) => new IntPtr((int)protocol);
    }

    /// <summary>The virtual smart-card service: a folder of reader folders.</summary>
    internal static class VirtualReaders
    {
        public static string ServiceFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("PCSC_VIRTUAL_READERS");
                if (!string.IsNullOrEmpty(folder)) return folder;
                string exe = Assembly.GetEntryAssembly()?.Location;
                return Path.Combine(exe != null ? Path.GetDirectoryName(exe) : AppDomain.CurrentDomain.BaseDirectory, "virtual-readers");
            }
        }

        public static bool Running => Directory.Exists(ServiceFolder);

        public static string[] Readers() =>
            Directory.GetDirectories(ServiceFolder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        public static string CardFile(string reader) => Path.Combine(ServiceFolder, reader, "card");

        /// <summary>The ID bytes of the card on the reader, or null when none lies there.</summary>
        public static byte[] ReadCard(string reader)
        {
            string text;
            try { text = File.ReadAllText(CardFile(reader)); }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
            string hex = new string(text.Where(Uri.IsHexDigit).ToArray());
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        public static SCRState State(string reader)
        {
            var card = new FileInfo(CardFile(reader));
            return card.Exists && card.Length > 0 ? SCRState.Present : SCRState.Empty;
        }
    }

    internal class SCardContext : ISCardContext
    {
        private bool established;

        public void Establish(SCardScope scope)
        {
            if (!VirtualReaders.Running)
            {
                established = false;
                throw new PCSCException(SCardError.NoService);
            }
            established = true;
        }

        public SCardError CheckValidity() =>
            established && VirtualReaders.Running ? SCardError.Success : SCardError.InvalidHandle;

        public string[] GetReaders()
        {
            if (CheckValidity() != SCardError.Success) throw new PCSCException(SCardError.InvalidHandle);
            return VirtualReaders.Readers();
        }

        /// <summary>
        /// The share mode and preferred protocol are ignored; Protocol always reports T1.
        /// </summary>
        public ICardReader ConnectReader(string readerName, SCardShareMode mode, SCardProtocol preferredProtocol)
        {
            if (CheckValidity() != SCardError.Success) throw new PCSCException(SCardError.InvalidHandle);
            if (string.IsNullOrEmpty(readerName) || !VirtualReaders.Readers().Contains(readerName))
                throw new PCSCException(SCardError.UnknownReader);
            if (VirtualReaders.State(readerName) != SCRState.Present)
                throw new PCSCException(SCardError.NoSmartcard);
            return new CardReader(readerName);
        }

        public void Dispose() => established = false;
    }

    internal class CardReader : ICardReader
    {
        private static readonly byte[] GetDataUid = { 0xFF, 0xCA, 0x00, 0x00, 0x00 };
        private readonly string name;

        public CardReader(string name) => this.name = name;

        public SCardProtocol Protocol => SCardProtocol.T1;

        /// <summary>
        /// Returns the reader itself and locks nothing, ignoring the disposition, whereas the real
        /// call begins a card transaction that ends on dispose.
        /// </summary>
        public IDisposable Transaction(SCardReaderDisposition disposition) => this;

        /// <summary>
        /// No card is contacted. Both PCI values are ignored, and only an exact GetDataUid command
        /// gets the card's ID bytes followed by 90 00; anything else gets 6A 81. An answer longer
        /// than receiveBuffer is cut to fit rather than failing.
        /// </summary>
        public int Transmit(IntPtr sendPci, byte[] sendBuffer, int sendBufferLength, SCardPCI receivePci, byte[] receiveBuffer, int receiveBufferLength)
        {
            byte[] id = VirtualReaders.ReadCard(name) ?? throw new RemovedCardException(SCardError.RemovedCard);
            bool getData = sendBuffer.Take(sendBufferLength).SequenceEqual(GetDataUid);
            byte[] answer = getData ? id.Concat(new byte[] { 0x90, 0x00 }).ToArray() : new byte[] { 0x6A, 0x81 };
            int length = Math.Min(answer.Length, receiveBufferLength);
            Array.Copy(answer, receiveBuffer, length);
            return length;
        }

        public void Dispose()
        {
        }
    }
}

namespace PCSC.Exceptions
{
    public class PCSCException : Exception
    {
        public SCardError SCardError { get; }

        public PCSCException(SCardError error) : base(Describe(error)) => SCardError = error;

        private static string Describe(SCardError error) => error switch
        {
            SCardError.InvalidHandle => "The supplied handle was invalid.",
            SCardError.UnknownReader => "The specified reader name is not recognized.",
            SCardError.NoService => "The Smart card resource manager is not running.",
            SCardError.NoSmartcard => "The operation requires a Smart Card, but no Smart Card is currently in the device.",
            SCardError.RemovedCard => "The smart card has been removed, so that further communication is not possible.",
            _ => error.ToString(),
        };
    }

    public class RemovedCardException : PCSCException
    {
        public RemovedCardException(SCardError error) : base(error)
        {
        }
    }
}
