/*
 * Holds the numeric codes a serial-port wrapper uses for line settings, event masks, handshake and
 * flow flags, line errors and reported port capabilities, all as public members of one class. All
 * but one are const, so they are read as Constants.NAME without creating an instance, and the
 * constructor does nothing. Some groups are single-choice codes compared with ==, while others are
 * bit flags meant to be OR-ed together and tested with &.
 */
using System.Collections.Generic;

namespace SerialPortAx
{
    public class Constants
    {
        public Constants()
        { 
        }

        /// <summary>
        /// Parity as a single-choice code counting up from 0; these differ from the SP_PARITY_*
        /// mask bits further down, so no parity is 0 here but 0x0100 there.
        /// </summary>
        public const int SP_NOPARITY = 0; // No Parity
        public const int SP_ODDPARITY = 1; // Odd  Parity
        public const int SP_EVENPARITY = 2; // Even Parity
        public const int SP_MARKPARITY = 3; // Mark Parity
        public const int SP_SPACEPARITY = 4; // Space Parity

        /// <summary>
        /// Stop bits as a plain code, 0, 1 and 2 for 1, 1.5 and 2 bits, unlike the mask values
        /// SP_STOPBITS_10/15/20, which are 1, 2 and 4.
        /// </summary>
        public const int SP_ONESTOPBIT = 0; // 1 Stop Bit
        public const int SP_ONE5STOPBITS = 1; // 1.5 Stop Bits
        public const int SP_TWOSTOPBITS = 2; // 2 Stop Bits

        /// <summary>
        /// Each rate's value equals the bits per second it names, so the number can be used
        /// directly as the rate.
        /// </summary>
        public int SP_CBR_110 = 110; // 110 baud
        public const int SP_CBR_300 = 300; // 300 baud
        public const int SP_CBR_600 = 600; // 600 baud
        public const int SP_CBR_1200 = 1200; // 1200 baud
        public const int SP_CBR_2400 = 2400; // 2400 baud
        public const int SP_CBR_4800 = 4800; // 4800 baud
        public const int SP_CBR_9600 = 9600; // 9600 baud
        public const int SP_CBR_14400 = 14400; // 14400 baud
        public const int SP_CBR_19200 = 19200; // 19200 baud
        public const int SP_CBR_38400 = 38400; // 38400 baud
        public const int SP_CBR_56000 = 56000; // 56000 baud
        public const int SP_CBR_57600 = 57600; // 57600 baud
        public const int SP_CBR_115200 = 115200; // 115200 baud
        public const int SP_CBR_128000 = 128000; // 128000 baud
        public const int SP_CBR_256000 = 256000; // 256000 baud

        /// <summary>
        /// Each event takes one bit, from 0x0001 up to 0x1000, so a mask combines them:
        /// SP_EV_RXCHAR | SP_EV_TXEMPTY = 0x0005, and a reported value is tested with &amp;.
        /// </summary>
        public const int SP_EV_RXCHAR = 0x0001; // Any Character received
        public const int SP_EV_RXFLAG = 0x0002; // Received certain character
        public const int SP_EV_TXEMPTY = 0x0004; // Transmitt Queue Empty
        public const int SP_EV_CTS = 0x0008; // CTS changed state
        public const int SP_EV_DSR = 0x0010; // DSR changed state
        public const int SP_EV_RLSD = 0x0020; // RLSD changed state
        public const int SP_EV_BREAK = 0x0040; // BREAK received
        public const int SP_EV_ERR = 0x0080; // Line status error occurred
        public const int SP_EV_RING = 0x0100; // Ring signal detected
        public const int SP_EV_PERR = 0x0200; // Printer error occured
        public const int SP_EV_RX80FULL = 0x0400; // Receive buffer is 80 percent full
        public const int SP_EV_EVENT1 = 0x0800; // Provider specific event 1
        public const int SP_EV_EVENT2 = 0x1000; // Provider specific event 2

        /// <summary>
        /// These handshake bits reuse values from the next group, since 0x00000001 appears in both,
        /// so each group belongs in its own word and a value is checked only against its own group;
        /// SERIAL_ERROR_ABORT sits apart at bit 27.
        /// </summary>
        public const int SERIAL_DTR_CONTROL = 0x00000001;
        public const int SERIAL_DTR_HANDSHAKE = 0x00000002;
        public const int SERIAL_CTS_HANDSHAKE = 0x00000008;
        public const int SERIAL_DSR_HANDSHAKE = 0x00000010;
        public const int SERIAL_DCD_HANDSHAKE = 0x00000020;
        public const int SERIAL_DSR_SENSITIVITY = 0x00000040;
        public const int SERIAL_ERROR_ABORT = 0x08000000;

        /// <summary>
        /// Flow bits skip 0x00000020, going from SERIAL_BREAK_CHAR at 0x10 straight to
        /// SERIAL_RTS_CONTROL at 0x40.
        /// </summary>
        public const int SERIAL_AUTO_TRANSMIT = 0x00000001;
        public const int SERIAL_AUTO_RECEIVE = 0x00000002;
        public const int SERIAL_ERROR_CHAR = 0x00000004;
        public const int SERIAL_NULL_STRIPPING = 0x00000008;
        public const int SERIAL_BREAK_CHAR = 0x00000010;
        public const int SERIAL_RTS_CONTROL = 0x00000040;
        public const int SERIAL_RTS_HANDSHAKE = 0x00000080;

        /// <summary>
        /// Listed out of numeric order, but each is a distinct bit, so several errors can be
        /// reported at once: 0x000A means overrun plus framing.
        /// </summary>
        public const int SP_CE_FRAME = 0x0008;
        public const int SP_CE_OVERRUN = 0x0002;
        public const int SP_CE_RXPARITY = 0x0004;

        /// <summary>
        /// Port type is a single code, not a mask: 0x21 shares a bit with SP_PST_RS232 and 0x102
        /// with SP_PST_PARALLELPORT, so compare with == rather than &amp;.
        /// </summary>
        public const int SP_PST_UNSPECIFIED = 0x00000000;
        public const int SP_PST_RS232 = 0x00000001;
        public const int SP_PST_PARALLELPORT = 0x00000002;
        public const int SP_PST_RS422 = 0x00000003;
        public const int SP_PST_RS423 = 0x00000004;
        public const int SP_PST_RS449 = 0x00000005;
        public const int SP_PST_MODEM = 0x00000006;
        public const int SP_PST_FAX = 0x00000021;
        public const int SP_PST_SCANNER = 0x00000022;
        public const int SP_PST_NETWORK_BRIDGE = 0x00000100;
        public const int SP_PST_LAT = 0x00000101;
        public const int SP_PST_TCPIP_TELNET = 0x00000102;
        public const int SP_PST_X25 = 0x00000103;

        public const int SP_PCF_DTRDSR = 0x0001;
        public const int SP_PCF_RTSCTS = 0x0002;
        public const int SP_PCF_RLSD = 0x0004;
        public const int SP_PCF_PARITY_CHECK = 0x0008;
        public const int SP_PCF_XONXOFF = 0x0010;
        public const int SP_PCF_SETXCHAR = 0x0020;
        public const int SP_PCF_TOTALTIMEOUTS = 0x0040;
        public const int SP_PCF_INTTIMEOUTS = 0x0080;
        public const int SP_PCF_SPECIALCHARS = 0x0100;
        public const int SP_PCF_16BITMODE = 0x0200;

        /// <summary>
        /// Bits marking which settings can be changed; parity and baud together give 0x00000003.
        /// </summary>
        public const int SP_PSP_PARITY = 0x00000001;
        public const int SP_PSP_BAUD = 0x00000002;
        public const int SP_PSP_DATABITS = 0x00000004;
        public const int SP_PSP_STOPBITS = 0x00000008;
        public const int SP_PSP_HANDSHAKING = 0x00000010;
        public const int SP_PSP_PARITY_CHECK = 0x00000020;
        public const int SP_PSP_RLSD = 0x00000040;

        /// <summary>
        /// A mask of supported data widths, so a port allowing 7 and 8 bits reports 0x000C.
        /// </summary>
        public const int SP_DATABITS_5 = 0x0001;
        public const int SP_DATABITS_6 = 0x0002;
        public const int SP_DATABITS_7 = 0x0004;
        public const int SP_DATABITS_8 = 0x0008;
        public const int SP_DATABITS_16 = 0x0010;
        public const int SP_DATABITS_16X = 0x0020;

        /// <summary>
        /// Stop-bit bits stay in the low byte and parity bits run 0x0100 to 0x1000, so both fit in
        /// one value: SP_STOPBITS_10 | SP_PARITY_NONE = 0x0101.
        /// </summary>
        public const int SP_STOPBITS_10 = 0x0001;
        public const int SP_STOPBITS_15 = 0x0002;
        public const int SP_STOPBITS_20 = 0x0004;

        public const int SP_PARITY_NONE = 0x0100;
        public const int SP_PARITY_ODD = 0x0200;
        public const int SP_PARITY_EVEN = 0x0400;
        public const int SP_PARITY_MARK = 0x0800;
        public const int SP_PARITY_SPACE = 0x1000;
    }
}
