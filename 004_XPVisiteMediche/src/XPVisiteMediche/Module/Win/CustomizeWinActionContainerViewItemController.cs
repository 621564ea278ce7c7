/*
 * In detail views of RicezioneEmail objects, restyles the buttons of the action container item
 * whose id is "ElementiPopupMenu". Control passes through three hooks in order: activation
 * subscribes to that item's ControlCreated, the created ButtonsContainer then gets an
 * ActionItemAdding handler, and that handler restyles each button as it is added. Simple buttons
 * for the "New", "Create" and "Delete" actions get the large image for their model image name,
 * when one is found, and a 13-point font.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Templates.ActionContainers;

namespace XPVisiteMediche.Module.Win
{
    public class CustomizeWinActionContainerViewItemController : ViewController<DetailView> {
        public CustomizeWinActionContainerViewItemController() {

            if (true)
			{
				// Limits activation to detail views showing RicezioneEmail objects.
				TargetObjectType=typeof(RicezioneEmail);
			}
		    
        }
        protected override void OnActivated() {
            base.OnActivated();
            foreach (WinActionContainerViewItem item in View.GetItems<WinActionContainerViewItem>()) {

				// Only the container item with this id is customized; other action containers keep
				// their default buttons.
				if (item.Id != "ElementiPopupMenu")
					continue;
				
                // The item's control does not exist yet at activation, so the button container is
                // reached through ControlCreated.
                item.ControlCreated += item_ControlCreated;
            }
        }
        void item_ControlCreated(object sender, EventArgs e) {
            ButtonsContainer buttonsContainer = ((ViewItem)sender).Control as ButtonsContainer;
            // Buttons added to the container after this subscription pass through the handler
            // below as they are added.
            buttonsContainer.ActionItemAdding += CustomizeWinActionContainerViewItemController_ActionItemAdding;
        }
        void CustomizeWinActionContainerViewItemController_ActionItemAdding(object sender, ActionItemEventArgs e) {
            ActionBaseItem actionItem = e.Item;
            if (actionItem != null) {
                // Any action item that is not a simple button item is skipped.
                ButtonsContainersSimpleActionItem simpleActionItem = actionItem as ButtonsContainersSimpleActionItem;
                if (simpleActionItem != null && simpleActionItem.Control != null) {
                    ActionBase action = (ActionBase)actionItem.Action;
                    if (action != null) {
                        // Actions are matched by id, so any other action keeps its default look.
                        if ((action.Id == "New") || (action.Id == "Create") ||(action.Id == "Delete") || (action.Id ==  "Delete")) {
                            string imageName = action.Model.ImageName;
                            // A null name is turned into an empty string before it is passed to
                            // the image loader.
                            if (String.IsNullOrEmpty(imageName)) {
                                imageName = "";
                            }

                            DevExpress.ExpressApp.Utils.ImageInfo imageInfo = DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetLargeImageInfo(imageName);
                            DevExpress.XtraEditors.SimpleButton btn = (DevExpress.XtraEditors.SimpleButton)simpleActionItem.Control;
                            // When no image is found, the button keeps its current image but still
                            // gets the larger font.
                            if (imageInfo != null) {
                                if (imageInfo.Image != null) {
                                    btn.Image = imageInfo.Image;
                                }
                            }

                            // The new font keeps the button's current font family and changes only
                            // the size, to 13 in the default unit.
                            Font ff = new Font(btn.Font.FontFamily, 13);
                            btn.Font = ff;
                        }
                    }
                }
            }

        }
    }
}
