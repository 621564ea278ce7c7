namespace XPVisiteMediche.Module.Win
{
	partial class TurniLavoroSchedulerListViewViewController
	{
	}
}
