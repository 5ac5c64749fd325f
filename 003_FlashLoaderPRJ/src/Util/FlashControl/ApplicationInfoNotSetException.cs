namespace FlashLoader_PRJ.Util.FlashControl
{
   using System;

   /// <summary>This is an exception for ApplicationInfo<br/>
   /// The exception is thrown if the ApplicationInfo is not set
   /// properly on the device or cannot be read.</summary>
   public class ApplicationInfoNotSetException : Exception
   {
      /// <summary>Constructs a new ApplicationInfoNotSet exception.</summary>
      public ApplicationInfoNotSetException()
         : base("ApplicationInfo is not set on the device.")
      { }
   };
}
