namespace DorneRix.Akin.Engine.AutomatedScan
{
    public delegate void ScanCompletedDelegate(ScanResult result);
}
