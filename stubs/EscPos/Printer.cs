// Device stand-in for ESC_POS_USB_NET (a USB receipt printer library that no registry serves).
// It builds the ESC/POS command bytes of each call in a buffer, text in the given code page, and
// PrintDocument appends the buffer to the file whose path is the printer name.
using System.Collections.Generic;
using System.IO;
using System.Text;
using ESC_POS_USB_NET.Enums;

namespace ESC_POS_USB_NET.Enums
{
    public enum PrinterModeState
    {
        On,
        Off
    }
}

namespace ESC_POS_USB_NET.Printer
{
    public class Printer
    {
        private const byte ESC = 0x1B, GS = 0x1D, LF = 0x0A;
        private readonly string _name;
        private readonly Encoding _encoding;
        private readonly List<byte> _buffer = new List<byte>();

        public Printer(string name, string codePage)
        {
            _name = name;
            _encoding = Encoding.GetEncoding(codePage);
        }

        private void Command(params byte[] bytes) => _buffer.AddRange(bytes);

        public void AppendWithoutLf(string value) => _buffer.AddRange(_encoding.GetBytes(value ?? ""));

        public void Append(string value)
        {
            AppendWithoutLf(value);
            Command(LF);
        }

        public void NewLines(int lines)
        {
            for (int i = 0; i < lines; i++)
                Command(LF);
        }

        public void CondensedMode(PrinterModeState state) => Command(ESC, (byte)'M', (byte)(state == PrinterModeState.On ? 1 : 0));

        public void SetLineHeight(byte height) => Command(ESC, (byte)'3', height);

        public void AlignLeft() => Command(ESC, (byte)'a', 0);

        public void AlignCenter() => Command(ESC, (byte)'a', 1);

        public void BoldMode(string value)
        {
            Command(ESC, (byte)'E', 1);
            Append(value);
            Command(ESC, (byte)'E', 0);
        }

        public void NormalWidth() => Command(GS, (byte)'!', 0x00);

        public void DoubleWidth2() => Command(GS, (byte)'!', 0x10);

        public void FullPaperCut() => Command(GS, (byte)'V', 0);

        public void PartialPaperCut() => Command(GS, (byte)'V', 1);

        public void PrintDocument()
        {
            using (var file = new FileStream(_name, FileMode.Append, FileAccess.Write))
                file.Write(_buffer.ToArray(), 0, _buffer.Count);
            _buffer.Clear();
        }
    }
}
