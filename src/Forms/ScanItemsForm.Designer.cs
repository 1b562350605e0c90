namespace DorneRix.Akin.Forms
{
    partial class ScanItemsForm
    {
        private void InitializeComponent()
        {
            throw new System.NotImplementedException();
        }
    }
}
