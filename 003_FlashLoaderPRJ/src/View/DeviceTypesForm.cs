/*
 * Reads and writes ten one-byte device type values through a flash control object. On load it
 * fetches the bytes asynchronously and shows each one in its own text box as "0x" plus hex.
 * Confirming with OK, or pressing Enter in the password box, parses the boxes back into bytes,
 * sets the authorization text and writes them. Progress and failures are reported to the event
 * monitor, not thrown to the caller.
 */
using FlashLoader_PRJ.Util.Conversion;
using FlashLoader_PRJ.Util.EventMonitor;
using FlashLoader_PRJ.Util.FlashControl;
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FlashLoader_PRJ.View
{
    public partial class DeviceTypesForm : Form
    {
        /// <summary>
        /// Holds the ten boxes in index order 0 to 9, so box i maps to byte i in both the load loop
        /// and the program loop.
        /// </summary>
        ArrayList a_oAppTypes = new ArrayList();

        private FlashControl a_oFlashControl;
        private IEventMonitor a_oEventMonitor;

        /// <summary>
        /// Creates a new DeviceTypesForm.
        /// </summary>
        /// <param name="p_oEventMonitor">The event handler.</param>
        /// <param name="p_oFlashControl">The flasher.</param>
        public DeviceTypesForm(IEventMonitor p_oEventMonitor, FlashControl p_oFlashControl)
        {
            // Must run before the adds below, since the box fields are null until it creates them.
            InitializeComponent();
            // Save Appcition Types to array.
            a_oAppTypes.Add(guiTB_AppTypes_0);
            a_oAppTypes.Add(guiTB_AppTypes_1);
            a_oAppTypes.Add(guiTB_AppTypes_2);
            a_oAppTypes.Add(guiTB_AppTypes_3);
            a_oAppTypes.Add(guiTB_AppTypes_4);
            a_oAppTypes.Add(guiTB_AppTypes_5);
            a_oAppTypes.Add(guiTB_AppTypes_6);
            a_oAppTypes.Add(guiTB_AppTypes_7);
            a_oAppTypes.Add(guiTB_AppTypes_8);
            a_oAppTypes.Add(guiTB_AppTypes_9);

            a_oEventMonitor = p_oEventMonitor;
            a_oFlashControl = p_oFlashControl;
        }

        private async Task programDeviceTypes()
        {
            byte[] l_AppTypes = new byte[10];
            try
            {
                a_oEventMonitor.setEvent(EventType.MESSAGE, "Program Device Types...");

                // Write Authorization
                a_oFlashControl.Authorization = guiTB_Autorisation.Text;
                byte i = 0;
                foreach (TextBox l_AppType in a_oAppTypes)
                {
                    // The (byte) cast keeps only the low 8 bits, so a parsed 0x1FF becomes 0xFF. A
                    // parse failure falls into the catch, and nothing is written.
                    l_AppTypes[i++] = (byte)NumberConversion.hexStringToInt(l_AppType.Text);
                }

                await a_oFlashControl.SetDeviceTypesAsync(l_AppTypes);
                a_oEventMonitor.setEvent(EventType.MESSAGE, "Done!");
            }
            catch (Exception)
            {
                a_oEventMonitor.setEvent(EventType.ERROR, "Programming failed!");
            }
        }

        /// <summary>
        /// Loads the properties at gui start.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event</param>
        private async void DeviceTypesForm_Load(object sender, EventArgs e)
        {
            int i = 0;
            byte[] l_AppType = new byte[10];
            try
            {
                // Get Appcation Types from device
                l_AppType = await a_oFlashControl.GetDeviceTypesAsync();
                foreach (TextBox l_AppTypes in a_oAppTypes)
                {
                    // "X" adds no padding, so 5 shows as "0x5" and 255 as "0xFF". A reply shorter
                    // than ten bytes throws here, and the catch then clears every box.
                    l_AppTypes.Text = "0x" + l_AppType[i++].ToString("X");
                }
            }
            catch (Exception ex)
            {
                foreach (TextBox l_AppTypes in a_oAppTypes)
                {
                    // Blanks every box so that no partly loaded values are left on screen.
                    l_AppTypes.Text = "";
                        
                }
                
                a_oEventMonitor.setEvent(EventType.ERROR, ex.Message);
            }
        }

        private void guiB_Reset_Click(object sender, EventArgs e)
        {
            foreach (TextBox l_AppTypes in a_oAppTypes)
            {
                // Only fills the boxes; nothing reaches the device until it is programmed.
                l_AppTypes.Text = "0xFF";
            }
        }

        private async void guiTB_Autorisation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                await programDeviceTypes();
                // Closes after programming even if it failed, because programDeviceTypes catches
                // its own errors.
                Close();
            }
        }

        private async void guiB_OK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to program Device Types?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                await programDeviceTypes();
            }
            // Runs on both OK and Cancel, so the form closes either way.
            Close();
        }
    }
}
