namespace DorneRix.Akin.Engine.AutomatedScan
{
    public delegate void UpdateProgressDelegate(ProgressOfProcess progress);
}
