/*
 * Declares the urlmon CoInternetSetFeatureEnabled function so WinForms code can switch Internet
 * feature controls on or off. It uses this to toggle the click sound that WebBrowser controls play
 * on navigation.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security;
using System.Runtime.InteropServices;

// https://stackoverflow.com/questions/26400714/how-to-disable-keyboard-click-sound-in-c-sharp-webbrowser-control

namespace RaltaVik.Extensions
{
   public static class WebBrowserExtension
   {
      /// <summary>
      /// Scope flags passed as dwFlags to say where a feature setting applies. The values are
      /// distinct powers of two.
      /// </summary>
      public enum SetFeatureOn
      {
         Thread = 0x1,
         Process = 0x2,
         Registry = 0x4,
         ThreadLocalMachine = 0x8,
         ThreadIntranet = 0x10,
         ThreadTrusted = 0x20,
         ThreadInternet = 0x40,
         ThreadRestricted = 0x80
      }
      /// <summary>
      /// The numbers follow the native INTERNETFEATURELIST order and are passed straight through,
      /// so their values must stay as they are.
      /// </summary>
      public enum Feature
      {
         ObjectCaching = 0,
         ZoneElevation = 1,
         MimeHandling = 2,
         MimeSniffing = 3,
         WindowRestrictions = 4,
         WebocPopupManagement = 5,
         Behaviors = 6,
         DisableMkProtocol = 7,
         LocalMachineLockDown = 8,
         SecurityBand = 9,
         RestrictActiveXInstall = 10,
         ValidateNavigateUrl = 11,
         RestrictFileDownload = 12,
         AddonManagement = 13,
         ProtocolLockdown = 14,
         HttpUsernamePasswordDisable = 15,
         SafeBindToObject = 16,
         UncSavedFileCheck = 17,
         GetUrlDomFilePathUnencoded = 18,
         TabbedBrowsing = 19,
         SslUx = 20,
         DisableNavigationSounds = 21,
         DisableLegacyCompression = 22,
         ForceAddrAndStatus = 23,
         XmlHttp = 24,
         DisableTelnetProtocol = 25,
         Feeds = 26,
         BlockInputPrompts = 27,
         EntryCount = 28
      }

      /// <summary>
      /// The native HRESULT comes back as the int result rather than as an exception, so a failure
      /// is visible only in that value.
      /// </summary>
      [DllImport("urlmon.dll", EntryPoint = "CoInternetSetFeatureEnabled")]
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.Error)]
      [SecurityCritical]
      [SuppressUnmanagedCodeSecurity]
      public static extern int SetInternetFeature(Feature featureEntry, SetFeatureOn dwFlags, bool fEnable);
      /// <summary>
      /// Write-only. Setting false turns DisableNavigationSounds on for the whole process, and
      /// setting true turns it off again. The returned HRESULT is not checked.
      /// </summary>
      public static bool ClickSound
      {
         set { SetInternetFeature(Feature.DisableNavigationSounds, SetFeatureOn.Process, !value); }

      }// End Property 
   }
}
