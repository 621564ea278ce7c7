/*
 * Shows a status text as the caption of a window's template, doing nothing when the window has no
 * template.
 */
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Templates;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using LanriVia.Module;

namespace XPVisiteMediche.Module.Win {
	public static class VALMENEXWinHelper {
	    public static void MyInfoMessage(string statusMessages, Window mymainwindow)
	    {
	        var caption = (IWindowTemplate)mymainwindow.Template;
	        if (caption != null)
	            caption.SetCaption(statusMessages);
	    }
	}
}
