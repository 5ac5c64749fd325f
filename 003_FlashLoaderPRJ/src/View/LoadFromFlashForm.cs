namespace FlashLoader_PRJ.View
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Threading.Tasks;
   using System.Windows.Forms;

   using Selrelix.SOLLALIO.OrbConnector;
   /// <summary>
   /// This class implements a dialog to select an application for code flashing.
   /// </summary>
   public partial class LoadFromFlashForm : Form
   {
      private const int retries = 3;
      IList<string> appEntries;

      /// <summary>
      /// Gets the selected application name
      /// </summary>
      public string SelectedApplication { get; private set; }

      /// <summary>
      /// Gets and sets the accessObject
      /// </summary>
      public AccessObjectStub accessObject { get; set; }

      /// <summary>
      /// Gets the FlashState of the selection
      /// </summary>
      public ExtFlashState FlashState { get; private set; }

      /// <summary>
      /// Standard constructor
      /// </summary>
      public LoadFromFlashForm()
      {
         InitializeComponent();

         SelectedApplication = string.Empty;
         appEntries = new List<string>();

         SelectedAppComboBox.SelectionChangeCommitted += AppNameToLabel;
         DialogResult = DialogResult.Cancel;
      }


      #region Methodhandling
      /// <summary>
      /// Evokes the refreshing of the Combobox to allow the user to set the application name.
      /// </summary>
      private void LoadFromFlashForm_Load(object sender, EventArgs e)
      {
         this.RefreshComboBox();
      }

      /// <summary>
      /// Queries the available applications from the device and refreshes the Combobox.
      /// </summary>
      private async void RefreshComboBox()
      {
         SelectedApplication = string.Empty;
         SelectedAppComboBox.Text = "Waiting...";
         // A null result means every retry failed; it becomes an empty list so the loop and Any()
         // below need no null check.
         appEntries = await RequestFilenamesFromFlash() ?? new List<string>();

         SelectedAppComboBox.BeginUpdate();
         SelectedAppComboBox.Items.Clear();
         foreach (var appEntry in appEntries)
         {
            SelectedAppComboBox.Items.Add(appEntry);
         }
         // Set after the items are filled, as the text the combo box shows until a selection is
         // made.
         SelectedAppComboBox.Text = appEntries.Any() ? "Select Application..." : "No Application Found";
         SelectedAppComboBox.EndUpdate();

         // Reset on every refresh, so the load button's state check fails until a new selection is
         // committed.
         FlashState = ExtFlashState.Idle;
      }

      /// <summary>
      /// Emits the SelectedApplication string to the AppSelectedTextBox
      /// </summary>
      private void AppNameToLabel(object sender, EventArgs e)
      {
         // An empty result leaves the state unchanged, so a previous Ready state stays in place.
         SelectedApplication = SelectedAppComboBox.SelectedItem as string ?? string.Empty;
         if (!SelectedApplication.Equals(string.Empty))
         {
            SetStateToReady();
         }

         AppSelectedTextBox.Text = SelectedApplication;
      }

      /// <summary>
      /// Sets the selected application as target and closes the dialog.
      /// </summary>
      private async void LoadToDeviceButton_Click(object sender, EventArgs e)
      {
         // Only a committed selection sets Ready, so clicks before that do nothing even if the
         // button is enabled.
         if (FlashState != ExtFlashState.Ready)
         {
            return;
         }

         // The chosen name is written to the device object before the dialog reports OK.
         accessObject.StdApplications.TargetApplicationName = SelectedApplication;

         DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// when cancelled, resets the state to idle.
      /// </summary>
      private void FlashCancelButton_Click(object sender, EventArgs e)
      {
         this.DialogResult = DialogResult.Cancel;
         // Does not close the form itself; the dialog result starts as Cancel in the constructor.
         FlashState = ExtFlashState.Idle;
      }

      /// <summary>
      /// The actual query from the device
      /// </summary>
      private async Task<IList<string>> RequestFilenamesFromFlash()
      {
         // Up to three attempts with a one second pause after each failure, so at most about three
         // seconds pass before null is returned.
         for (int i = 0; i < retries; i++)
         {
            try
            {
               var num = accessObject.StdApplications.getNumOfApplications();
               IList<string> result = new List<string>();

               // The index is a byte, so if the count is 256 or more it wraps back to 0 and the
               // loop never ends.
               for (byte u8Idx = 0; u8Idx < num; u8Idx++)
               {
                  result.Add(accessObject.StdApplications.getApplicationName(u8Idx));
               }

               // The list is only returned once all names are read; a failure partway through
               // discards it and starts the next attempt from the beginning.
               return result;
            }
            catch (Exception)
            {
               await Task.Delay(1000);
            }
         }
         return null;
      }

      /// <summary>
      /// sets the state to 'Ready' to allow loading to the device
      /// </summary>
      private void SetStateToReady()
      {
         LoadToDeviceButton.Enabled = true;
         FlashState = ExtFlashState.Ready;
      }

      #endregion
   }
}
