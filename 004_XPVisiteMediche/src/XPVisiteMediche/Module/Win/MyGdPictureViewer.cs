/*
 * Hosts a GdPicture GdViewer as an XAF Windows Forms property editor, shown centered and zoomed to
 * the viewer's width, and disposed with the editor.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;
using GdPicture10;
using System;

namespace XPVisiteMediche.Module.Win
{
	[PropertyEditor(typeof(object), false)]
	public partial class MyGdPictureViewer : WinPropertyEditor
	{
		public MyGdPictureViewer(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
		/// <summary>
		/// Returning null means the editor never passes a value from the viewer back to the bound
		/// property.
		/// </summary>
		protected override object GetControlValueCore() => null;
		protected override object CreateControlCore()
		{
			// The viewer is kept in Axcontrol so that Dispose can release it.
			Axcontrol = new GdViewer();
			{
				Axcontrol.DocumentAlignment = ViewerDocumentAlignment.DocumentAlignmentMiddleCenter;
				Axcontrol.SetZoomWidthViewer();
			}
			return Axcontrol;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposal is skipped if the viewer was never created.
			if (disposing && Axcontrol != null)
			{
				Axcontrol.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
