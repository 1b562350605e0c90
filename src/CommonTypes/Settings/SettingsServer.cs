namespace DorneRix.Akin.CommonTypes.Settings
{
    public class SettingsServer
    {
        
    }
}
