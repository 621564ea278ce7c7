/*
 * Shows an Int32 property as a DevExpress slider for picking minutes. The attribute registers it
 * for Int32 but not as the default editor, so it applies only where the application model selects
 * it. CreateControlCore builds the TrackBarControl with its own settings, and SetupRepositoryItem
 * sets up the repository item on a 0 to 59 scale with quarter-hour labels.
 */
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
    public class TrackBarIntegerPropertyEditorMinuti : DXPropertyEditor {
        public TrackBarIntegerPropertyEditorMinuti(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        /// <summary>
        /// Builds the control on a 1 to 5 range that moves one step at a time. These values differ
        /// from the 0 to 59 range set in SetupRepositoryItem.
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
            // This replaces the height that CalcMinHeight just computed, so the control always
            // ends up 28 pixels high.
            trackBar.Height = 28;
            return trackBar;
        }
        /// <summary>
        /// Calls the base setup first, then applies these settings over it. Labels mark 0, 15, 30,
        /// 45 and 59. A small step of 5 moves the value from 15 to 20, and a large step of 15 moves
        /// it from 30 to 45. AutoHeight is false here, while CreateControlCore sets it to true.
        /// </summary>
        protected override void SetupRepositoryItem(RepositoryItem item) {
            base.SetupRepositoryItem(item);

            //minimum value is 0
            ((RepositoryItemTrackBar)item).Minimum = 0;

            //maximum value is 59
            ((RepositoryItemTrackBar)item).Maximum = 59;

            //enable show tooltip
            ((RepositoryItemTrackBar)item).ShowValueToolTip = true;

            //allow the labels show
            ((RepositoryItemTrackBar)item).ShowLabels = true;

            //calculate distancefromtick
            ((RepositoryItemTrackBar)item).DistanceFromTickToLabel = 0;

            //label values
            ((RepositoryItemTrackBar)item).Labels.Add(new TrackBarLabel("0", 0));
            ((RepositoryItemTrackBar)item).Labels.Add(new TrackBarLabel("15", 15));
            ((RepositoryItemTrackBar)item).Labels.Add(new TrackBarLabel("30", 30));
            ((RepositoryItemTrackBar)item).Labels.Add(new TrackBarLabel("45", 45));
            ((RepositoryItemTrackBar)item).Labels.Add(new TrackBarLabel("59", 59));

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
