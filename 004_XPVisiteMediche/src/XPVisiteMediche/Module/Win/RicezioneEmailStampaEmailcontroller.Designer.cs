namespace XPVisiteMediche.Module.Win
{
    partial class RicezioneEmailStampaEmailcontroller
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction StampaEmail;
    }
}
