namespace FlashLoader_PRJ.View
{
   using System;
   using System.Windows.Forms;

   using Util.EventMonitor;
   using Util.Conversion;
   using Util.FlashControl;

   ///<summary>
   /// This class implements a dialog for device id programming.
   ///</summary>
   public partial class DeviceIdForm : Form
   {
      private FlashControl a_oFlashControl;
      private IEventMonitor a_oEventMonitor;

      /// <summary>
      /// Creates an instance of the <see cref="DeviceIdForm"/> class.
      /// </summary>
      /// <param name="p_oEventMonitor">Object to monitor events.</param>
      /// <param name="p_oFlashControl">Object to access flash functions.</param>
      public DeviceIdForm(IEventMonitor p_oEventMonitor, FlashControl p_oFlashControl)
      {
         InitializeComponent();

         a_oEventMonitor = p_oEventMonitor;
         a_oFlashControl = p_oFlashControl;
      }


      ///<summary>
      /// Just do a program action.
      ///</summary>
      private async System.Threading.Tasks.Task programDeviceId()
      {
         try
         {
            a_oEventMonitor.setEvent(EventType.MESSAGE, "Program Device Id...");
            // The password is handed over before the id is parsed, so it is set even when parsing
            // then fails.
            a_oFlashControl.Authorization = guiTB_Autorisation.Text;
            uint l_uiNewDeviceId;
            // Any "x" in the text selects hex parsing, so "0x1A" and "1a x" both go to the hex
            // converter; text without an "x" must be plain decimal digits for uint.Parse.
            if (guiTB_NewDeviceId.Text.ToLower().Contains("x"))
            {
               l_uiNewDeviceId = NumberConversion.hexStringToInt(guiTB_NewDeviceId.Text);
            }
            else
            {
               l_uiNewDeviceId = uint.Parse(guiTB_NewDeviceId.Text);
            }
            // Only the low 24 bits are written, so 0x12345678 is sent as 0x345678 and 16777217 as
            // 1.
            await a_oFlashControl.SetDeviceIdAsync(l_uiNewDeviceId & 0x00FFFFFF);
            a_oEventMonitor.setEvent(EventType.MESSAGE, "Done!");
         }
         catch (Exception)
         {
            a_oEventMonitor.setEvent(EventType.ERROR, "Programming failed!");
         }
      }

      #region Button-Actions
      #region Form-Actions
      ///<summary>
      /// Called when the device id form is loaded.
      ///</summary>
      private async void DeviceIdForm_Load(object sender, EventArgs e)
      {
         try
         {
            uint l_uiDeviceId;
            l_uiDeviceId = await a_oFlashControl.GetDeviceIdAsync();
            guiTB_OldDeviceId.Text = l_uiDeviceId.ToString();
         }
         catch (Exception ex)
         {
            // Clears the designer default "0" so a failed read is not shown as id 0.
            guiTB_OldDeviceId.Text = string.Empty;
            a_oEventMonitor.setEvent(EventType.ERROR, ex.Message);
         }
         finally
         {
            // Runs on success and failure, so the dialog always opens with empty input fields and
            // focus on the new id.
            guiTB_NewDeviceId.Text = string.Empty;
            guiTB_Autorisation.Text = string.Empty;
            guiTB_NewDeviceId.Focus();
         }
      }
      #endregion Form-Actions

      #region TextBox-Actions
      ///<summary>
      /// Moves the focus to the authorization field if "Enter" is pressed.
      ///</summary>
      private void guiTB_NewDeviceId_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar.Equals('\r'))
         {
            guiTB_Autorisation.Focus();
         }
      }
      ///<summary>
      /// Programs the device id and closes the dialog if "Enter" is pressed.
      ///</summary>
      private async void guiTB_Autorisation_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar.Equals('\r'))
         {
            // Enter in the password field programs without the confirmation box that the OK button
            // shows.
            await programDeviceId();
            Close();
         }
      }
      #endregion TextBox-Actions

      #region Button-Actions
      ///<summary>
      /// Programs the device id after confirmation.
      ///</summary>
      private async void guiB_OK_Click(object sender, EventArgs e)
      {
         if (DialogResult.OK == MessageBox.Show("Do you really want to program Device Id?",
                                                "",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning))
         {
            await programDeviceId();
         }
         // Closes whether or not the user confirmed.
         Close();
      }
      #endregion Button-Actions
      #endregion Button-Actions

   }
}
