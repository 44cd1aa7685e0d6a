// Stand-in hosting, built into AxSPortLib only off Windows: Mono's AxHost cannot make an ActiveX
// control (its CreateHandle throws, GetOcx() stays null and its ConnectionPointCookie breaks the
// process), so the wrapper hosts SPortAxStandIn itself. On Windows the real control is used.
namespace AxSPortLib
{
    public partial class AxSPortAx
    {
        /// <summary>
        /// Makes no window and does not call the base. It does what AttachInterfaces and CreateSink
        /// do under COM: the stand-in becomes the control, and a new multicaster its event sink.
        /// With no window made, Control calls this again, and the control made first stays.
        /// </summary>
        protected override void CreateHandle()
        {
            if ((this.ocx == null))
            {
                this.eventMulticaster = new AxSPortAxEventMulticaster(this);
                this.ocx = new SPortAxStandIn(this.eventMulticaster);
            }
        }

        /// <summary>
        /// Mono's AxHost throws here for every key the form offers as a mnemonic; the stand-in has
        /// no mnemonics.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return false;
        }
    }
}
