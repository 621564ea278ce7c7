/*
 * Builds an identifier string from four flags, checks such a string against four stored fields,
 * converts colors to and from text, and copies data between two objects. GetHardwareId gets one
 * source string, derives two byte arrays from it, appends each byte as text, keeps 20 characters
 * and joins them into five 4-character groups with a lookup value between them. IsHardwareIdValid
 * takes that value back out, then compares up to four 4-character groups against the fields
 * GGKiRNhlac, CiLiXxvhRi, Q9uiy6QLGK and BBEiSLy6vx.
 */
using DevExpress.ExpressApp;
using System.Drawing;
using System.Windows.Forms;
using UvctWdoJZUtpcVp33W;
namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        
        internal partial class hTWYV7P7VJXHUvMv3I
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            static
            string
            GetHardwareId(bool option1, bool option2, bool option3, bool option4)
            {
                string source;
                byte[] firstHash, secondHash;
                string hex;
                string[] parts;
                // All four flags reach only this helper, so they shape the ID solely through the
                // source string.
                source = ((string)(TggF8lYnDZT35jUeP8OY(option1, option2, option3, option4)));
                firstHash = ((byte[])(GK32yGYn0i9LeirCm7aV(source)));
                DXIAhxYn6A4X6kacfv9r();
                secondHash = ((byte[])(NM5TYgYnAfGGBrXgLtq2(source)));
                hex = "";
                // The second array's bytes are appended before the first array's, so they form the
                // front of the text.
                for (int j = 0; j < secondHash.Length; j++)
                {
                    hex = ((string)(RSmdy7Yn5VJmP1BS9vfn(hex, secondHash[j].ToString(((string)(sZ0qcKYnobf25DgliamG(47456)))))));
                }
                for (int m = 0; m < firstHash.Length; m++)
                {
                    hex = ((string)(RSmdy7Yn5VJmP1BS9vfn(hex, firstHash[m].ToString(((string)(sZ0qcKYnobf25DgliamG(47456)))))));
                }
                // Only the first 20 characters are kept, so if the second array's text alone
                // reaches 20 characters, the first array has no effect on the result.
                hex = ((string)(VkbYoXYna2AnALbaCYJY(hex, 0, 20)));
                // Nine slots hold five 4-character groups at offsets 0, 4, 8, 12 and 16, with the
                // same lookup value in each odd slot between them.
                parts = new string[9];
                parts[0] = ((string)(VkbYoXYna2AnALbaCYJY(hex, 0, 4)));
                parts[1] = ((string)(sZ0qcKYnobf25DgliamG(46186)));
                parts[2] = ((string)(VkbYoXYna2AnALbaCYJY(hex, 4, 4)));
                parts[3] = ((string)(sZ0qcKYnobf25DgliamG(46186)));
                parts[4] = ((string)(VkbYoXYna2AnALbaCYJY(hex, 8, 4)));
                parts[5] = ((string)(sZ0qcKYnobf25DgliamG(46186)));
                parts[6] = ((string)(VkbYoXYna2AnALbaCYJY(hex, 12, 4)));
                parts[7] = ((string)(sZ0qcKYnobf25DgliamG(46186)));
                parts[8] = ((string)(VkbYoXYna2AnALbaCYJY(hex, 16, 4)));
                return ((string)(bw9bTfYnjtSjjTLTulrh(parts)));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            static
            string
            GetHardwareId2(bool option1, bool option2, bool option3, bool option4)
            {
                // Each variant hands the four flags straight to its own helper and returns that
                // helper's string unchanged.
                return ((string)(rE0ooLYnsa7LkWwLOxYK(option1, option2, option3, option4)));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            static
            string
            GetHardwareId3(bool option1, bool option2, bool option3, bool option4)
            {
                return ((string)(AiR2n6YnOUeJhBwWVupd(option1, option2, option3, option4)));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            static
            string
            GetHardwareId4(bool option1, bool option2, bool option3, bool option4)
            {
                return ((string)(tQX9HGYnc8nvHukLaYau(option1, option2, option3, option4)));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private hTWYV7P7VJXHUvMv3I()
            {
                YeLJB1Yn2gBI6gBygrts();
                Ub9O7OYnegFEfQfrYsNH(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public
            static
            string
            ColorToString(Color color)
            {
                byte red;
                red = color.R;
                // StringToColor reads fixed 3-character slices, so a round trip needs each
                // formatted component to be exactly three characters.
                return ((string)(blOvqqYnrx8vFd3fCAy9(red.ToString(((string)(sZ0qcKYnobf25DgliamG(48092)))),color.G.ToString(((string)(sZ0qcKYnobf25DgliamG(48092)))),color.B.ToString(((string)(sZ0qcKYnobf25DgliamG(48092)))))));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public
            static
            Color
            StringToColor(object value)
            {
                // The value is read as three 3-character slices at offsets 0, 3 and 6, so red,
                // green and blue take characters 0–2, 3–5 and 6–8 of at least nine characters.
                return ((Color)(defBq6YnJhqtn1R6hyBg(((int)(oNBeYbYnTBSIHO39ff0L(VkbYoXYna2AnALbaCYJY(value, 0, 3)))),((int)(oNBeYbYnTBSIHO39ff0L(VkbYoXYna2AnALbaCYJY(value, 3, 3)))),((int)(oNBeYbYnTBSIHO39ff0L(VkbYoXYna2AnALbaCYJY(value, 6, 3)))))));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public
            static
            void
            CopyData(object source, object destination)
            {
                // The helper receives destination first and source second, the reverse of this
                // method's parameters, followed by two zeros.
                jl6c8HYnbZYOjVPaTJ8J(destination, source, 0, 0);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            static
            bool
            IsHardwareIdValid(object hardwareId, bool checkFirst, bool checkSecond, bool checkThird, bool checkFourth)
            {
                string normalized;
                // A null ID is rejected before any helper sees it.
                if (hardwareId == null) { return false; }
                // The lookup value GetHardwareId puts between groups is passed with an empty
                // string, so the checks below work on the grouped characters alone.
                normalized = ((string)(raqSBWYnMNaHeBlcw3dn(KxiiYTYnBjRiGdSdxhiZ(jpkLX1YnUQNFAPOnt9OG(hardwareId),sZ0qcKYnobf25DgliamG(46186),""))));
                // Sixteen characters cover the four 4-character groups at offsets 0, 4, 8 and 12;
                // the fifth group is never checked.
                if (DWs5XXYnW6lHMIvI3Gda(normalized) < 16) { return false; }
                SyLrUbYnVHDk4FdtI0Av();
                // A check runs only when its flag is set; the first and third groups fail when
                // their helper returns true, while the second and fourth fail when theirs returns
                // false, with the field passed first.
                if (checkFirst && CD2JQEYnfs76kQAE224G(VkbYoXYna2AnALbaCYJY(normalized, 0, 4), GGKiRNhlac)) { return false; }
                if (checkSecond && !gTKayhYnGVrkxZ8wjO2P(CiLiXxvhRi, VkbYoXYna2AnALbaCYJY(normalized, 4, 4))) { return false; }
                if (checkThird && CD2JQEYnfs76kQAE224G(VkbYoXYna2AnALbaCYJY(normalized, 8, 4), Q9uiy6QLGK)) { return false; }
                if (checkFourth && !gTKayhYnGVrkxZ8wjO2P(BBEiSLy6vx, VkbYoXYna2AnALbaCYJY(normalized, 12, 4))) { return false; }
                return true;
            }
        }
    }
}
