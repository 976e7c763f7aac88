/*
 * Wraps one named PC/SC reader. It watches that reader for status changes and reads an identifier
 * or a type code from the card in it by sending APDUs. The caller supplies the context, the reader
 * name and the status-change handler at construction. StartMonitor hooks that handler to a
 * system-scope monitor, and StopMonitor unhooks and disposes it. Each read method connects in
 * shared mode, sends its commands inside transactions and returns a (data, message) tuple: data is
 * the response as hyphen-separated hex, and message describes a failure. PC/SC exceptions become
 * messages; other exceptions propagate.
 */
using PCSC.Exceptions;
using PCSC.Monitoring;
using PCSC;
using System;
using System.Linq;

using static SolmeLor.Program;
using PCSC.Iso7816;
using System.Management;

namespace SolmeLor
{
    internal class CardReaderManager
    {
        /// <summary>
        /// The numbering matches positions in CardTypeNames, e.g. CARD_TYPE_FELICA = 4 corresponds
        /// to the fifth name, FELICA. A new value needs a name at the same index.
        /// </summary>
        enum CardTypeID
        {
            CARD_TYPE_UNKNOWN = 0,       // カードタイプ (不明)
            CARD_TYPE_ISO14443A = 1,       // カードタイプ (ISO14443 Type-A)
            CARD_TYPE_ISO14443B = 2,       // カードタイプ (ISO14443 Type-B)
            CARD_TYPE_PICOPASSB = 3,       // カードタイプ (PicoPass Type-B)
            CARD_TYPE_FELICA = 4,       // カードタイプ (FeliCa)
            CARD_TYPE_NFC_TYPE_1 = 5,       // カードタイプ (NFC Forum Tag Type 1)
            CARD_TYPE_MIFARE_EC = 6,       // カードタイプ (Mifare Light/Ultralight)(NFC Forum Tag Type 2)
            CARD_TYPE_ISO14443A_4A = 7,       // カードタイプ (ISO14443 Type-A ISO/IEC 14443-4A)(Mifareの拡張規格)
            CARD_TYPE_ISO14443B_4B = 8,       // カードタイプ (ISO14443 Type-B ISO/IEC 14443-4B)
            CARD_TYPE_TYPE_A_NFC_DEP = 9,       // カードタイプ (NFC-DEP 106kbps)
            CARD_TYPE_FELICA_NFC_DEP = 10,       // カードタイプ (NFC-DEP 212/424kbps)
        };

        /// <summary>
        /// The context is passed in by the owner and reused across reads; the read methods call
        /// Establish on it before connecting rather than creating their own.
        /// </summary>
        private PCSC.ISCardContext PCSCContext;
        /// <summary>
        /// Null until StartMonitor creates a monitor; StopMonitor returns early while it is still
        /// null.
        /// </summary>
        private PCSC.Monitoring.ISCardMonitor? monitor;
        /// <summary>
        /// The caller's handler is attached to the monitor's StatusChanged event on start and
        /// detached, using the same delegate, on stop.
        /// </summary>
        private PCSC.Monitoring.StatusChangeEvent StatusChangeEvent;

        private string[] CardTypeNames = {
            "UNKNOW",
            "ISO14443A",
            "ISO14443B",
            "PICOPASSB",
            "FELICA" ,
            "NFC_TYPE_1" ,
            "MIFARE_EC" ,
            "ISO14443A_4A" ,
            "ISO14443B_4B" ,
            "TYPE_A_NFC_DEP" ,
            "FELICA_NFC_DEP"
        };

        /// <summary>
        /// The reader to connect to and watch. An empty string makes StartMonitor do nothing, while
        /// the read methods pass the value to ConnectReader unchanged.
        /// </summary>
        string CardReaderName = string.Empty;

        /// <summary>
        /// Only stores its arguments; no monitoring starts and no card is touched until
        /// StartMonitor or a read method is called.
        /// </summary>
        public CardReaderManager(ISCardContext sCardContext, string cardReaderName, PCSC.Monitoring.StatusChangeEvent statusChangeEvent)
        {
            this.PCSCContext = sCardContext;
            this.CardReaderName = cardReaderName;
            this.StatusChangeEvent = statusChangeEvent;
        }

        /// <summary>
        /// Changes the reader used by later reads and by the next StartMonitor; a monitor that is
        /// already running keeps watching the reader it was started on.
        /// </summary>
        public void PutCardReaderName(string cardReaderName)
        {
            this.CardReaderName = cardReaderName;
        }

        /// <summary>
        /// Creates a new system-scope monitor, attaches the status, insertion and removal handlers,
        /// then starts watching only the reader named by CardReaderName.
        /// </summary>
        public void StartMonitor()
        {
            if (this.CardReaderName != string.Empty)
            {
                try
                {
                    // カードの自動検知準備
                    monitor = MonitorFactory.Instance.Create(SCardScope.System);
                    // リーダーの状態変更時の反応
                    monitor.StatusChanged += StatusChangeEvent;
                    monitor.CardInserted += CardInserted;
                    monitor.CardRemoved += CardRemoved;
                    // カード自動検知開始
                    monitor.Start(this.CardReaderName);
                }
                catch (PCSCException ex)
                {
                    // Failures are logged and not rethrown, so the caller is not told that
                    // monitoring did not start.
                    logger.WriteLog(new LogEventArgs($"【CardReaderManager】StartMonitor() Failed: {ex.Message}"));
                }
            }
        }

        /// <summary>
        /// Detaches the handlers first so that no event reaches them during shutdown, then cancels
        /// and disposes the monitor.
        /// </summary>
        public void StopMonitor()
        {
            try
            {
                if (monitor == null) return;

                // カードの自動検知を終了
                monitor.StatusChanged -= StatusChangeEvent;
                monitor.CardInserted -= CardInserted;
                monitor.CardRemoved -= CardRemoved;
                // Cancel stops the background monitoring before Dispose releases the monitor's
                // resources.
                monitor.Cancel();
                monitor.Dispose();
            }
            catch (PCSCException ex)
            {
                logger.WriteLog(new LogEventArgs($"【CardReaderManager】StopMonitor() Failed: {ex.Message}"));
            }
        }

        /// <summary>
        /// The public entry point for reading a card identifier; it goes through the generic GET
        /// DATA path in ReadCardIdCommon and returns its tuple unchanged.
        /// </summary>
        public (string, string) ReadCardId()
        {
            return ReadCardIdCommon();
        }

        /// <summary>
        /// Sends one GET DATA command with P1 and P2 set to zero and Le set to zero, which in a
        /// short APDU asks for up to 256 response bytes. Apart from its removed-card message, it
        /// returns the data the same way as ReadCardIdCommon.
        /// </summary>
        private (string, string) ReadCardIdFeliCa()
        {
            string rcvData = string.Empty;
            string errMsg = string.Empty;

            try
            {
                //NFC(FeliCa)からデータ取得
                PCSCContext.Establish(SCardScope.System);
                // Shared mode lets other applications use the reader at the same time, and
                // SCardProtocol.Any lets the driver choose T=0 or T=1. reader.Protocol then
                // reports the protocol chosen and is passed to every APDU built below.
                using (ICardReader reader = PCSCContext.ConnectReader(CardReaderName, SCardShareMode.Shared, SCardProtocol.Any))
                {
                    //FeliCaのID取得用コマンド
                    var idm = new CommandApdu(IsoCase.Case2Short, reader.Protocol)
                    {
                        CLA = 0xFF,
                        Instruction = InstructionCode.GetData,
                        P1 = 0x00,
                        P2 = 0x00,
                        Le = 0x00
                    };
                    //カードにコマンドを送信し、応答を受信
                    using (reader.Transaction(SCardReaderDisposition.Leave))
                    {
                        // Protocol control information for the negotiated protocol, which Transmit
                        // needs as its send header; the new SCardPCI passed after the command is
                        // filled as the receive PCI.
                        var pioSendPci = SCardPCI.GetPci(reader.Protocol);

                        var sendPci = new SCardPCI();
                        // Transmit writes the response into this buffer and returns the number of
                        // bytes written, and that count bounds the ResponseApdu built from it.
                        byte[] receiveBuffer = new byte[256];
                        byte[] command = idm.ToArray();
                        var receiveByte = reader.Transmit(pioSendPci, command, command.Length, sendPci, receiveBuffer, receiveBuffer.Length);
                        var res = new ResponseApdu(receiveBuffer, receiveByte, IsoCase.Case2Short, reader.Protocol);
                        // HasData is false when the response holds only the two status bytes.
                        // Otherwise the data bytes become hyphen-separated hex, e.g. bytes 01 2E
                        // 4F become "01-2E-4F".
                        if (res.HasData) rcvData = BitConverter.ToString(res.GetData());
                        else errMsg = "カードから情報を取得できませんでした";
                    }
                }
            }
            catch (RemovedCardException)
            {
                // Raised when the card is no longer present; it is reported as a message instead
                // of an exception.
                errMsg = "カードが取り外されました";
            }
            catch (PCSCException ex)
            {
                errMsg = $"スマートカードエラー:{ex.Message}";
            }

            return (rcvData, errMsg);
        }

        /// <summary>
        /// Runs three commands in order, each in its own transaction: the one labelled key
        /// registration with a six-byte data field, the one labelled Auth with a five-byte data
        /// field, and a read whose response is returned as hex. If either of the first two does not
        /// end with status 90 00, the method returns at once with an error and no data.
        /// </summary>
        private (string, string) ReadCardIdMifare()
        {
            string rcvData = string.Empty;
            string errMsg = string.Empty;

            try
            {
                PCSCContext.Establish(SCardScope.System);
                using (ICardReader reader = PCSCContext.ConnectReader(CardReaderName, SCardShareMode.Shared, SCardProtocol.Any))
                {
                    //認証キーを登録
                    var loadKeyCommand = new CommandApdu(IsoCase.Case3Short, reader.Protocol)
                    {
                        CLA = 0xFF,
                        Instruction = (InstructionCode)0x82,
                        P1 = 0x00,
                        P2 = 0x00,
                        Data = [0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF]
                    };
                    // お客さん情報カードのセッションを開始
                    using (reader.Transaction(SCardReaderDisposition.Leave))
                    {
                        var pioSendPci = SCardPCI.GetPci(reader.Protocol);

                        var sendPci = new SCardPCI();
                        byte[] receiveBuffer = new byte[256];
                        byte[] command = loadKeyCommand.ToArray();
                        var receiveByte = reader.Transmit(pioSendPci, command, command.Length, sendPci, receiveBuffer, receiveBuffer.Length);
                        var res = new ResponseApdu(receiveBuffer, receiveByte, IsoCase.Case3Short, reader.Protocol);
                        // SW1 0x90 with SW2 0x00 is the ISO 7816 success status; any other pair, a
                        // warning included, stops the sequence.
                        if (!((res.SW1 == 0x90) && (res.SW2 == 0x00)))
                        {
                            errMsg = "カードから情報を取得できませんでした";
                            // Returning from inside both using blocks still ends the transaction
                            // and disconnects the reader.
                            return (rcvData, errMsg);
                        }
                    }
                    //Auth
                    var authenticateCommand = new CommandApdu(IsoCase.Case3Short, reader.Protocol)
                    {
                        CLA = 0xFF,
                        Instruction = (InstructionCode)0x86,
                        P1 = 0x00,
                        P2 = 0x00,
                        Data = [
                            0x01,
                            0x00,
                            0x00,
                            0x60,
                            0x00
                            ]
                    };
                    // お客さん情報カードのセッションを開始
                    using (reader.Transaction(SCardReaderDisposition.Leave))
                    {
                        var pioSendPci = SCardPCI.GetPci(reader.Protocol);

                        var sendPci = new SCardPCI();
                        byte[] receiveBuffer = new byte[256];
                        byte[] command = authenticateCommand.ToArray();
                        var receiveByte = reader.Transmit(pioSendPci, command, command.Length, sendPci, receiveBuffer, receiveBuffer.Length);
                        var res = new ResponseApdu(receiveBuffer, receiveByte, IsoCase.Case3Short, reader.Protocol);
                        if (!((res.SW1 == 0x90) && (res.SW2 == 0x00)))
                        {
                            errMsg = "カードから情報を取得できませんでした";
                            return (rcvData, errMsg);
                        }
                    }
                    //UID取得
                    var cidRequest = new CommandApdu(IsoCase.Case2Short, reader.Protocol)
                    {
                        CLA = 0xFF,
                        Instruction = (InstructionCode)0xB0,
                        P1 = 0x00,
                        P2 = 0x00,
                        Le = 0x00
                    };
                    // お客様情報カードのセッションを開始
                    using (reader.Transaction(SCardReaderDisposition.Leave))
                    {
                        var pioSendPci = SCardPCI.GetPci(reader.Protocol);

                        var sendPci = new SCardPCI();
                        byte[] receiveBuffer = new byte[256];
                        byte[] command = cidRequest.ToArray();
                        var receiveByte = reader.Transmit(pioSendPci, command, command.Length, sendPci, receiveBuffer, receiveBuffer.Length);
                        var res = new ResponseApdu(receiveBuffer, receiveByte, IsoCase.Case2Short, reader.Protocol);
                        // The read step is judged only by whether data came back, as in
                        // ReadCardIdCommon.
                        if (res.HasData) rcvData = BitConverter.ToString(res.GetData());
                        else errMsg = "カードから情報を取得できませんでした";
                    }
                }
            }
            catch (RemovedCardException)
            {
                errMsg = "スマートカードが取り外されました";
            }
            catch (PCSCException ex)
            {
                errMsg = $"スマートカードエラー:{ex.Message}";
            }

            return (rcvData, errMsg);
        }

        /// <summary>
        /// Used by ReadCardId. It establishes the context, connects, and sends one GET DATA with P1
        /// = P2 = 0; the response data, formatted as hex, is the identifier it returns.
        /// </summary>
        private (string, string) ReadCardIdCommon()
        {
            string rcvData = string.Empty;
            string errMsg = string.Empty;

            try
            {
                //一般カードからデータ取得
                PCSCContext.Establish(SCardScope.System);
                using (ICardReader reader = PCSCContext.ConnectReader(CardReaderName, SCardShareMode.Shared, SCardProtocol.Any))
                {
                    var fetchCard = new CommandApdu(IsoCase.Case2Short, reader.Protocol)
                    {
                        CLA = 0xFF,
                        Instruction = InstructionCode.GetData,
                        P1 = 0x00,
                        P2 = 0x00,
                        Le = 0x00
                    };

                    // SCardReaderDisposition.Leave ends the transaction without resetting or
                    // ejecting the card, so later commands find it in the same state.
                    using (reader.Transaction(SCardReaderDisposition.Leave))
                    {
                        var pioSendPci = SCardPCI.GetPci(reader.Protocol);

                        var sendPci = new SCardPCI();
                        byte[] receiveBuffer = new byte[256];
                        byte[] command = fetchCard.ToArray();
                        var receiveByte = reader.Transmit(pioSendPci, command, command.Length, sendPci, receiveBuffer, receiveBuffer.Length);
                        var res = new ResponseApdu(receiveBuffer, receiveByte, IsoCase.Case2Short, reader.Protocol);
                        // Example: a reply of 04 A1 B2 C3 followed by 90 00 yields "04-A1-B2-C3"
                        // with an empty message.
                        if (res.HasData) rcvData = BitConverter.ToString(res.GetData());
                        else errMsg = "カードから情報を取得できませんでした";
                    }
                }
            }
            catch (RemovedCardException)
            {
                errMsg = "スマートカードが取り外されました";
            }
            catch (PCSCException ex)
            {
                // Any other PC/SC failure keeps the library's message text after the prefix.
                errMsg = $"スマートカードエラー:{ex.Message}";
            }

            return (rcvData, errMsg);
        }


        /// <summary>
        /// Requests a card type code using GET DATA with P1 = 0xF3. The raw response bytes are
        /// returned as hex and are not mapped to CardTypeID or CardTypeNames here.
        /// </summary>
        private (string, string) ReadCardType()
        {
            string rcvData = string.Empty;
            string errMsg = string.Empty;

            try
            {
                // Unlike the identifier readers, this method establishes the context only when
                // CheckValidity reports something other than success, so a context that is already
                // valid is reused.
                if (!PCSCContext.CheckValidity().Equals(SCardError.Success))
                {
                    PCSCContext.Establish(SCardScope.System);
                }
                using (ICardReader reader = PCSCContext.ConnectReader(CardReaderName, SCardShareMode.Shared, SCardProtocol.Any))
                {
                    var cardTypeCommand = new CommandApdu(IsoCase.Case2Short, reader.Protocol)
                    {
                        CLA = 0xFF,
                        Instruction = InstructionCode.GetData,
                        P1 = 0xF3,
                        P2 = 0x00,
                        Le = 0x00
                    };
                    // お客さん情報カードのセッションを開始
                    using (reader.Transaction(SCardReaderDisposition.Leave))
                    {
                        var pioSendPci = SCardPCI.GetPci(reader.Protocol);

                        var sendPci = new SCardPCI();
                        byte[] receiveBuffer = new byte[256];
                        byte[] command = cardTypeCommand.ToArray();
                        var receiveByte = reader.Transmit(pioSendPci, command, command.Length, sendPci, receiveBuffer, receiveBuffer.Length);
                        var res = new ResponseApdu(receiveBuffer, receiveByte, IsoCase.Case2Short, reader.Protocol);
                        if (res.HasData) rcvData = BitConverter.ToString(res.GetData());
                        else errMsg = "カードを認識できませんでした";
                    }
                }
            }
            catch (RemovedCardException)
            {
                errMsg = "スマートカードが取り外されました";
            }
            catch (PCSCException ex)
            {
                errMsg = $"スマートカードエラー:{ex.Message}";
            }

            return (rcvData, errMsg);
        }



        // カードカード検知時のイベント
        private static void CardInserted(object sender, CardStatusEventArgs e)
        {
        }

        /// <summary>
        /// Both handlers are attached in StartMonitor and detached in StopMonitor. Their bodies are
        /// empty, so any reaction to a card being inserted or removed must come from the
        /// StatusChangeEvent handler.
        /// </summary>
        private static void CardRemoved(object sender, CardStatusEventArgs e)
        {
        }
    }
}
