namespace FlashLoader_PRJ.Util.FlashControl
{
   using System;

   /// <summary>This is an exception for DeviceTypes<br/>
   /// The exception is thrown if the DeviceTypes are not set
   /// properly on the device or cannot be read.</summary>
   public class DeviceTypesNotSetException : Exception
   {
      /// <summary>Constructs a new DeviceTypesNotSet exception.</summary>
      public DeviceTypesNotSetException()
         : base("DeviceTypes are not set on the device.")
      { }
   };
}
