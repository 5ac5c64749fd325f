/*
 * A list box that shows the newest event message at the top and keeps at most twenty entries.
 */
using System.Windows.Forms;

namespace FlashLoader_PRJ.Util.EventMonitor
{
    public class EventMonitorListBox : ListBox, IEventMonitor
    {
        private int a_iEventNumber = 20;

        public int EventNumber
        {
            get
            {
                return this.a_iEventNumber;
            }
            set
            {
                this.a_iEventNumber = value;
            }
        }
        public EventMonitorListBox() : base()
        {
        }
        /// <summary>
        /// Inserts at index 0 and drops index 20 once a twenty-first item arrives, so the oldest
        /// entry falls off the bottom.
        /// </summary>
        public void setEvent(EventType p_enType, string p_osMessage)
        {
            this.Items.Insert(0, p_osMessage);
            if (this.Items.Count > 20)
            {
                this.Items.RemoveAt(20);
            }
        }
    } 
}
