using System.Runtime.CompilerServices;

namespace Licensing2
{
    internal sealed partial class CipherHelper
    {
        internal sealed partial class FileWriter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteFile(string path, bool plain)
            {
                string description = (string)Description;
                string header = (string)Header;
                string furd = (string)Footer;
                string caption = (string)Caption;
                string bnAdv = (string)Title;
                FileName = t04rhKEmnx9NryK5qcP(FileName);
                string fileName = (string)FileName;

                if (mRxlkMERyhe7nqHGrOa(Description) > 0)
                {
                    Description = ResolveRelativePath(path, (string)Description);
                }
                if (mRxlkMERyhe7nqHGrOa(Header) > 0)
                {
                    Header = ResolveRelativePath(path, (string)Header);
                }
                if (mRxlkMERyhe7nqHGrOa(Footer) > 0)
                {
                    Footer = ResolveRelativePath(path, (string)Footer);
                }
                if (mRxlkMERyhe7nqHGrOa(Caption) > 0)
                {
                    Caption = ResolveRelativePath(path, (string)Caption);
                }
                if (mRxlkMERyhe7nqHGrOa(FileName) > 0)
                {
                    FileName = ResolveRelativePath(path, (string)FileName);
                }
                if (mRxlkMERyhe7nqHGrOa(Title) > 0)
                {
                    Title = ResolveRelativePath(path, (string)Title);
                }

                if (plain)
                {
                    byte[] data = SerializePlain();
                    System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    sbmbHyEti2loOxbq7kN(stream, data, 0, data.Length);
                    XagVm2mhx4Hs00aWnj0(stream);
                }
                else
                {
                    z49yOsEESPjFArcm6MU(BuildReport(false, false), path);
                }

                Description = description;
                Header = header;
                Title = bnAdv;
                FileName = fileName;
                Footer = furd;
                Caption = caption;
            }
        }
    }
}
