/*
 * Writes output to the given path while six string fields temporarily hold values rewritten
 * against that path, then restores them. The fields are snapshotted, rewritten through a helper,
 * written out as raw bytes or through another call, and finally reset to the snapshots.
 */
using DevExpress.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Win;
using System.Windows.Forms;
using DevExpress.ExpressApp.Model;
using System.IO;
namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb{
        internal sealed partial class QgeoUjG7FXPoMfGGkj
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public  void PsM2YXyBHU(string path, bool writeBytes)
{
string originalSixth = (string)lSgdzSQUH1;
string originalFirst = (string)KuddD7mWZu;
string originalSecond = (string)furdAu8J0I;
string originalThird = (string)IDsd92miWy;
string originalFourth = (string)bnAdvlWarg;
// The fifth field is transformed before its snapshot is taken, so the restore at the end puts back
// the transformed value, not the one held on entry.
GUFdVnAO5h = nBkNi3AV8RMSSw01sOmZ(GUFdVnAO5h);
string originalFifth = (string)GUFdVnAO5h;
// Only fields for which the helper returns a value above zero are rewritten against path; the rest
// keep their current value.
if (NtVqM5AV9jMkXtacGBAi(lSgdzSQUH1) > 0)
{
lSgdzSQUH1 = PwR2MF4uy0(path, (string)lSgdzSQUH1);
}
if (NtVqM5AV9jMkXtacGBAi(KuddD7mWZu) > 0)
{
KuddD7mWZu = PwR2MF4uy0(path, (string)KuddD7mWZu);
}
if (NtVqM5AV9jMkXtacGBAi(furdAu8J0I) > 0)
{
furdAu8J0I = PwR2MF4uy0(path, (string)furdAu8J0I);
}
if (NtVqM5AV9jMkXtacGBAi(IDsd92miWy) > 0)
{
IDsd92miWy = PwR2MF4uy0(path, (string)IDsd92miWy);
}
if (NtVqM5AV9jMkXtacGBAi(GUFdVnAO5h) > 0)
{
GUFdVnAO5h = PwR2MF4uy0(path, (string)GUFdVnAO5h);
}
if (NtVqM5AV9jMkXtacGBAi(bnAdvlWarg) > 0)
{
bnAdvlWarg = PwR2MF4uy0(path, (string)bnAdvlWarg);
}
if (writeBytes)
{
byte[] data = t6R2VM6rsy();
// FileMode.Create makes a new file or truncates an existing one, so earlier contents at path are
// replaced.
System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
yu6JbOAVJRfTvJS2qnMg(stream, data, 0, data.Length);
hZW35xAVu0EUVIjhpeSG(stream);
}
else
{
UmGcLqAVc6ALJjDllo8R(tbo2vRehjo(false, false), path);
}
// Restoring happens only when no call above throws, because there is no finally block; an
// exception leaves the rewritten values in the fields.
lSgdzSQUH1 = originalSixth;
KuddD7mWZu = originalFirst;
bnAdvlWarg = originalFourth;
GUFdVnAO5h = originalFifth;
furdAu8J0I = originalSecond;
IDsd92miWy = originalThird;
}
}}
}
