using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
namespace XPVisiteMediche.Module.Win {
    /// <summary>
    /// Visualizza un trackBar come editor sulla proprietà viene visualizzato come slidebar
    /// </summary>
    [PropertyEditor(typeof(System.Int32), false)]
    public class TrackBarIntegerPropertyEditorOre : DXPropertyEditor {
        public TrackBarIntegerPropertyEditorOre(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        /// <summary>
        /// Builds the slider for an hours field. The range and steps set here are the control's
        /// own; the repository item set up below carries the hour range, 5–22.
        /// </summary>
        protected override object CreateControlCore() {
            TrackBarControl trackBar = new TrackBarControl();
            trackBar.Properties.Maximum = 5;
            trackBar.Properties.Minimum = 1;
            trackBar.Properties.ShowValueToolTip = true;
            trackBar.Properties.ShowLabels = true;
            trackBar.Properties.DistanceFromTickToLabel = 0;
            trackBar.Properties.SmallChange = 1;
            trackBar.Properties.LargeChange = 1;
            trackBar.Properties.AutoHeight = true;
            trackBar.Properties.AutoSize = true;
            // Impostare un'altezza adeguata con questa singola istruzione
            trackBar.Height = trackBar.CalcMinHeight();
            trackBar.Height = 28;
            return trackBar;
        }
        /// <summary>
        /// Every cast assumes a RepositoryItemTrackBar; any other item type throws
        /// InvalidCastException. The range 5–22 gives 18 selectable hours. With TickFrequency 5,
        /// ticks fall at 5, 10, 15 and 20. A LargeChange of 15 from 5 reaches 20, and a second one
        /// cannot go past 22. No labels are added here, so only the tooltip shows the value.
        /// </summary>
        protected override void SetupRepositoryItem(RepositoryItem item) {
            // The base setup runs first, so the hour range and steps below are applied on top of
            // it.
            base.SetupRepositoryItem(item);

            //minimum value is 5
            ((RepositoryItemTrackBar)item).Minimum = 5;

            //maximum value is 22
            ((RepositoryItemTrackBar)item).Maximum = 22;

            //enable show tooltip
            ((RepositoryItemTrackBar)item).ShowValueToolTip = true;

            //calculate distancefromtick
            ((RepositoryItemTrackBar)item).DistanceFromTickToLabel = 0;

            //the value for changed the tick step
            ((RepositoryItemTrackBar)item).TickFrequency = 5;

            //configuration for Up, Down buttons
            ((RepositoryItemTrackBar)item).SmallChange = 5;
            ((RepositoryItemTrackBar)item).LargeChange = 15;

            //autoheight + size
            ((RepositoryItemTrackBar)item).AutoHeight = false;
            ((RepositoryItemTrackBar)item).AutoSize = true;
        }
    }

}
