/*
 * Defines the flow-control, baud-rate and connection-type choices for a communication view. Each
 * member is tagged with a Description attribute that holds its display text. Baud-rate members
 * carry the rate itself as their numeric value, so casting to int yields the bits per second
 * directly.
 */
using System.Windows.Forms;

namespace PcTool8620
{
    public enum FlowControl
    {
        [System.ComponentModel.Description("None")]
        None,
        [System.ComponentModel.Description("Hardware (CTS)")]
        Hardware,
        [System.ComponentModel.Description("Software (xon/xoff)")]
        Software,
    }
    /// <summary>
    /// Br300 casts to 300 and Br115200 casts to 115200, and each Description repeats the same
    /// digits as text.
    /// </summary>
    public enum BaudRate
    {
        [System.ComponentModel.Description("300")]
        Br300 = 300,
        [System.ComponentModel.Description("600")]
        Br600 = 600,
        [System.ComponentModel.Description("1200")]
        Br1200 = 1200,
        [System.ComponentModel.Description("2400")]
        Br2400 = 2400,
        [System.ComponentModel.Description("4800")]
        Br4800 = 4800,
        [System.ComponentModel.Description("9600")]
        Br9600 = 9600,
        [System.ComponentModel.Description("14400")]
        Br14400 = 14400,
        [System.ComponentModel.Description("19200")]
        Br19200 = 19200,
        [System.ComponentModel.Description("38400")]
        Br38400 = 38400,
        [System.ComponentModel.Description("56000")]
        Br56000 = 56000,
        [System.ComponentModel.Description("57600")]
        Br57600 = 57600,
        [System.ComponentModel.Description("115200")]
        Br115200 = 115200,
        [System.ComponentModel.Description("128000")]
        Br128000 = 128000,
        [System.ComponentModel.Description("256000")]
        Br256000 = 256000,
    }
    /// <summary>
    /// Explicit values 0 to 3 keep each type's number fixed even if the members are reordered.
    /// </summary>
    public enum CommType
    {
        [System.ComponentModel.Description("None")]
        None = 0,
        [System.ComponentModel.Description("Serial")]
        Serial = 1,
        [System.ComponentModel.Description("Modem")]
        Modem = 2,
        [System.ComponentModel.Description("Ethernet")]
        Ethernet = 3,
    }

}
