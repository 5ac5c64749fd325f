namespace FlashLoader_PRJ.Util.FlashControl
{
   using System;

   /// <summary>This is an exception for the DeviceId<br/>
   /// The exception is thrown if the DeviceId is not set
   /// properly on the device or cannot be read.</summary>
   public class DeviceIdNotSetException : Exception
   {
      /// <summary>Constructs a new DeviceIdNotSet exception.</summary>
      public DeviceIdNotSetException()
         : base("DeviceId was not set on the device.")
      { }
   };
}
