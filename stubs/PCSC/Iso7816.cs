// Stand-in for pcsc-sharp's PCSC.Iso7816 APDU classes, with only the members the program calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCSC.Iso7816
{
    /// <summary>The ISO 7816-4 command cases: header only; header and Le; header, Lc and data.</summary>
    public enum IsoCase { Case1, Case2Short, Case3Short }

    public enum InstructionCode : byte { GetData = 0xCA }

    public class CommandApdu
    {
        public CommandApdu(IsoCase isoCase, SCardProtocol protocol)
        {
            Case = isoCase;
            Protocol = protocol;
        }

        public IsoCase Case { get; }
        public SCardProtocol Protocol { get; }
        public byte CLA { get; set; }
        public InstructionCode Instruction { get; set; }
        public byte P1 { get; set; }
        public byte P2 { get; set; }
        public byte[] Data { get; set; }

        public int Le { get; set; }

        /// <summary>CLA INS P1 P2, then what the case carries: Lc and Data (case 3), or Le (case 2).</summary>
        public byte[] ToArray()
        {
            var bytes = new List<byte> { CLA, (byte)Instruction, P1, P2 };
            if (Case == IsoCase.Case3Short)
            {
                bytes.Add((byte)Data.Length);
                bytes.AddRange(Data);
            }
            if (Case == IsoCase.Case2Short) bytes.Add((byte)Le);
            return bytes.ToArray();
        }
    }

    public class ResponseApdu
    {
        private readonly byte[] response;

        public ResponseApdu(byte[] response, int length, IsoCase isoCase, SCardProtocol protocol)
        {
            this.response = response.Take(length).ToArray();
        }

        public bool HasData => response.Length > 2;
        public byte SW1 => response[response.Length - 2];
        public byte SW2 => response[response.Length - 1];
        public byte[] GetData() => response.Take(Math.Max(0, response.Length - 2)).ToArray();
    }
}
