using System;
using DorneRix.Akin.CommonTypes;
using Microsoft.Win32;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    ///   Makes the program's web browser controls render in the current Internet Explorer mode
    ///   instead of IE7, through the per-user browser emulation key.
    /// </summary>
    public class WebEmulationSetter
    {
        private const string EmulationKey = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
        private const int Ie11Edge = 11001;

        public WebEmulationSetter(string exeName)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EmulationKey))
                {
                    key.SetValue(exeName + ".exe", Ie11Edge, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                FileOperationsCommon.TraceException(ex, "WebEmulationSetter", exeName, false, GlobalsAkin.ProductVersion);
            }
        }
    }
}
