/*
 * Keeps a boolean Option in qWT3wMgGXn and an assignment-delimiter array in PaS35fP31g, which the
 * setter requires to be non-empty and the getter hands out as a new array filled by
 * vSnXbEY2YP7aSfDLG8Fj. Extra delimiters are never stored: their getter returns an empty array and
 * their setter ignores its argument.
 */
namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal partial class VD2J7KK1VlAXorFVHv : System.IDisposable
        {
            public bool Option
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return qWT3wMgGXn;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    qWT3wMgGXn = value;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                // Disposal is passed to UayX9TY21MVFSXrSgnI1 with this instance and true.
                UayX9TY21MVFSXrSgnI1(this, true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public char[] GetExtraDelimiters()
            {
                // A new zero-length array is made on each call, so callers get an empty array
                // rather than null.
                return new char[0];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetExtraDelimiters(char[] delimiters)
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public char[] GetAssignmentDelimiters()
            {
                // The result is a separate array of the stored length, so callers that change it
                // leave PaS35fP31g untouched.
                char[] delimiters = new char[((System.Array)PaS35fP31g).Length];
                vSnXbEY2YP7aSfDLG8Fj(PaS35fP31g, 0, delimiters, 0, ((System.Array)PaS35fP31g).Length);
                return delimiters;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetAssignmentDelimiters(char[] delimiters)
            {
                // An empty array is rejected, while a null array throws NullReferenceException
                // when Length is read.
                if (delimiters.Length < 1)
                {
                    throw new System.ArgumentException((string)hTdqnmY2NwECQosgUfHD(49342));
                }

                // The caller's array is kept by reference, so later edits to it change the stored
                // delimiters.
                PaS35fP31g = delimiters;
            }
        }
    }
}
