/*
 * Supplies big-number arithmetic helpers and a reader that turns network adapter hardware
 * addresses into strings. BinaryGcd and BigModInverse run Euclid-style loops over BigNumber
 * values, dropping to single-word versions once the numbers fit in one uint. The many one-line
 * wrappers take object arguments and cast them back to BigNumber or ReductionContext, so callers
 * must pass those exact types. MacAddressReader asks the Windows IP Helper API for adapter records
 * in one unmanaged buffer, reads each record's address bytes, and formats them into one string per
 * adapter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Licensing2
{
    internal sealed partial class CipherHelper
    {
        private sealed partial class BigNumberOps
        {
            /// <summary>
            /// Runs whole-number Euclid steps while current.omc71mCgWp is above 1. After that,
            /// current is read as the single word at wDH70fQLDM[0], and the rest is finished with
            /// binary GCD on uints. For example, word 12 and rest 18 share one factor of 2 (shift
            /// 1) and become 6 and 9. Then 9 and 3 give rest 3, then rest 0, so 3 &lt;&lt; 1 = 6 is
            /// returned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static BigNumber BinaryGcd(object e, object o)
            {
                BigNumber current = (BigNumber)e;
                BigNumber previous = (BigNumber)o;
                while (current.omc71mCgWp > 1u)
                {
                    BigNumber saved = current;
                    current = (BigNumber)Modulus(previous, current);
                    previous = saved;
                }
                // A zero divisor means the previous value is already the GCD. Returning here also
                // keeps the binary loop from running with a zero word.
                if (IsEqualTo(current, 0u))
                {
                    return previous;
                }

                uint word = ((uint[])current.wDH70fQLDM)[0];
                uint rest = ModulusWord(previous, word);
                int shift = 0;
                // Strips factors of 2 common to both values and counts them in shift, so they can
                // be put back into the odd result at the end.
                while (((rest | word) & 1u) == 0u)
                {
                    rest >>= 1;
                    word >>= 1;
                    shift++;
                }
                while (rest != 0u)
                {
                    while ((rest & 1u) == 0u)
                    {
                        rest >>= 1;
                    }
                    while ((word & 1u) == 0u)
                    {
                        word >>= 1;
                    }
                    // Both values are odd at this point, so their difference is even and can be
                    // halved straight away. In C#, subtraction binds tighter than >>, so the
                    // difference is computed before the shift.
                    if (rest < word)
                    {
                        word = word - rest >> 1;
                    }
                    else
                    {
                        rest = rest - word >> 1;
                    }
                }
                return (BigNumber)ToBigNumber(word << shift);
            }

            /// <summary>
            /// Extended Euclid on words, keeping both coefficients non-negative by alternating
            /// sides. It holds u ≡ w·e and t ≡ −v·e (mod o), so u reaching 1 gives w, and t
            /// reaching 1 gives o − v. For example, e=3, o=7: v becomes 2 and t becomes 1, so 7−2=5
            /// is returned, and 3·5=15≡1 (mod 7). It returns 0 when no inverse exists, including
            /// when e is a multiple of o.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static uint ComputeModInverse(object e, uint o)
            {
                uint t = o;
                uint u = ModulusWord(e, o);
                uint v = 0u;
                uint w = 1u;
                while (u != 0u)
                {
                    if (u == 1u)
                    {
                        return w;
                    }
                    v += t / u * w;
                    t %= u;
                    if (t == 0u)
                    {
                        break;
                    }
                    if (t == 1u)
                    {
                        return o - v;
                    }
                    w += u / t * v;
                    u %= t;
                }
                return 0u;
            }

            /// <summary>
            /// Computes the inverse of e modulo o. A one-word modulus goes to the uint version.
            /// Otherwise the remainders are run through Divide, and coefficients are combined in
            /// the ReductionContext built from o. If e is 0 or the last nonzero remainder is not 1,
            /// it throws ArithmeticException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static BigNumber BigModInverse(object e, object o)
            {
                BigNumber modulus = (BigNumber)o;
                if (modulus.omc71mCgWp == 1u)
                {
                    return (BigNumber)ToBigNumber(ModInverseUInt(e, ((uint[])modulus.wDH70fQLDM)[0]));
                }

                BigNumber[] coefficients = new BigNumber[2];
                coefficients[0] = (BigNumber)IntToBigNumber(0);
                coefficients[1] = (BigNumber)IntToBigNumber(1);
                BigNumber[] quotients = new BigNumber[2];
                BigNumber[] remainders = new BigNumber[2];
                remainders[0] = (BigNumber)IntToBigNumber(0);
                remainders[1] = (BigNumber)IntToBigNumber(0);
                int step = 0;
                BigNumber dividend = (BigNumber)o;
                BigNumber divisor = (BigNumber)e;
                ReductionContext context = new ReductionContext((BigNumber)o);
                while (IsNotEqualTo(divisor, 0u))
                {
                    // The coefficient update uses quotients[0], which at this point holds the
                    // quotient from two divisions back. So the first two passes only divide, and
                    // the pending update is applied once more after the loop.
                    if (step > 1)
                    {
                        BigNumber next = (BigNumber)Reduce(context, coefficients[0], Multiply(coefficients[1], quotients[0]));
                        coefficients[0] = coefficients[1];
                        coefficients[1] = next;
                    }
                    BigNumber[] division = (BigNumber[])Divide(dividend, divisor);
                    quotients[0] = quotients[1];
                    quotients[1] = division[0];
                    remainders[0] = remainders[1];
                    remainders[1] = division[1];
                    dividend = divisor;
                    divisor = division[1];
                    step++;
                }
                // remainders[0] is the last nonzero remainder, the GCD. It stays at its initial 0
                // when the loop ran once or not at all, which also throws.
                if (IsNotEqualTo(remainders[0], 1u))
                {
                    throw new ArithmeticException((string)LookupMessage(4720));
                }
                return (BigNumber)Reduce(context, coefficients[0], Multiply(coefficients[1], quotients[0]));
            }

            /// <summary>
            /// Runs the static bootstrap before calling jkroIxkkGQpuryRBcXf on the new instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BigNumberOps()
            {
                InitializeStatics();
                jkroIxkkGQpuryRBcXf(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ClearNumber(object parent)
            {
                ((BigNumber)parent).GvHis6JuXn();
            }

            /// <summary>
            /// ToBigNumber and IntToBigNumber rely on BigNumber's conversion operators from uint
            /// and int.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ToBigNumber(uint value)
            {
                return (BigNumber)value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DivisionResult DivideWithRemainder(object e, object o)
            {
                return TM27Dh7GLo(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object IntToBigNumber(int value)
            {
                return (BigNumber)value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AddWord(object e, uint o)
            {
                return zID7xGYsWM(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftLeft(object obj, int val)
            {
                return (BigNumber)obj << val;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftRight(object obj, int val)
            {
                return (BigNumber)obj >> val;
            }

            /// <summary>
            /// These wrappers unbox or cast their object arguments. A non-null argument of any
            /// other type throws InvalidCastException before the operator runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Modulus(object obj, object val)
            {
                return (BigNumber)obj % (BigNumber)val;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsEqualTo(object comparand, uint obj)
            {
                return (BigNumber)comparand == obj;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint ModulusWord(object e, uint o)
            {
                return (BigNumber)e % o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint ModInverseUInt(object e, uint o)
            {
                return ComputeModInverse(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Multiply(object obj, object val)
            {
                return (BigNumber)obj * (BigNumber)val;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Reduce(object context, object first, object second)
            {
                return ((ReductionContext)context).d8i77aXHOs((BigNumber)first, (BigNumber)second);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Divide(object e, object o)
            {
                return tvh7he8rtG(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsNotEqualTo(object comparand, uint obj)
            {
                return (BigNumber)comparand != obj;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LookupMessage(int id)
            {
                return ObjectHelpers.LocalizedStrings.ol99ukmDA(id);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeStatics()
            {
                Startup.Bootstrapper.Prime();
            }
        }

        internal partial class MacAddressReader
        {
            /// <summary>
            /// Windows-only P/Invoke. pOutBufLen is read as the buffer size and, when the buffer is
            /// too small, is overwritten with the size needed.
            /// </summary>
            [DllImport("iphlpapi.dll", CharSet = CharSet.Ansi)]
            public static extern int GetAdaptersInfo(IntPtr pAdapterInfo, ref long pOutBufLen);

            /// <summary>
            /// Reads only the first adapter record. Its address bytes are each formatted with the
            /// format string from resource 3366 and concatenated. Any exception is swallowed, so
            /// failure shows up as an empty string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string GetMacAddress()
            {
                var result = string.Empty;
                try
                {
                    // The first buffer holds exactly one record. The documented
                    // ERROR_BUFFER_OVERFLOW (111) reply reports the full size in num, and the
                    // buffer is enlarged once and the call retried. If the second call also fails,
                    // no address is read.
                    long num = GetMarshalSize(ResolveType(typeof(NtyZLASYS3CVHEvIUW).TypeHandle));
                    var intPtr = AllocateBuffer(new IntPtr(num));
                    int num2 = GetAdaptersInfo(intPtr, ref num);
                    if (num2 == 111)
                    {
                        // ReAllocHGlobal may move the block, so the returned pointer replaces the
                        // old one.
                        intPtr = ReallocateBuffer(intPtr, new IntPtr(num));
                        num2 = GetAdaptersInfo(intPtr, ref num);
                    }

                    if (num2 == 0)
                    {
                        var networkInformation = (NtyZLASYS3CVHEvIUW)ReadStructureFromPtr(intPtr, ResolveType(typeof(NtyZLASYS3CVHEvIUW).TypeHandle));
                        // UQh7XU8mgS bounds how many bytes of VT17SpPqxa are formatted, so a
                        // record with a count of zero adds nothing.
                        for (int num3 = 0; num3 < networkInformation.UQh7XU8mgS; num3++)
                        {
                            result = (string)ConcatStrings(result, networkInformation.VT17SpPqxa[num3].ToString((string)LoadResourceString(3366)));
                        }
                    }

                    FreeMemory(intPtr);
                }
                catch
                {
                }

                if (StringEquals(result, string.Empty))
                {
                    result = "";
                }

                return result;
            }

            /// <summary>
            /// Same buffer handling as GetMacAddress, but it walks every record and returns one
            /// string per adapter. An adapter whose byte count is 0 adds an empty string. On an
            /// exception, whatever was collected so far is returned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string[] GetAllMacAddresses()
            {
                List<string> list = new List<string>();
                string text = string.Empty;
                try
                {
                    long num = GetMarshalSize(ResolveType(typeof(NtyZLASYS3CVHEvIUW).TypeHandle));
                    IntPtr intPtr = AllocateBuffer(new IntPtr(num));
                    int num2 = GetAdaptersInfo(intPtr, ref num);
                    if (num2 == 111)
                    {
                        intPtr = ReallocateBuffer(intPtr, new IntPtr(num));
                        num2 = GetAdaptersInfo(intPtr, ref num);
                    }

                    if (num2 == 0)
                    {
                        // The walk follows each record's Hau7W4s11i pointer until it is zero. The
                        // records are linked inside the one buffer that is freed after the loop.
                        IntPtr intPtr2 = intPtr;
                        do
                        {
                            text = string.Empty;
                            NtyZLASYS3CVHEvIUW networkInformation = (NtyZLASYS3CVHEvIUW)ReadStructureFromPtr(intPtr2, ResolveType(typeof(NtyZLASYS3CVHEvIUW).TypeHandle));
                            for (int num3 = 0; num3 < networkInformation.UQh7XU8mgS; num3++)
                            {
                                text = (string)ConcatStrings(text, networkInformation.VT17SpPqxa[num3].ToString((string)LoadResourceString(3366)));
                            }
                            list.Add(text);
                            intPtr2 = networkInformation.Hau7W4s11i;
                        }
                        while (PointersDiffer(intPtr2, IntPtr.Zero));
                    }

                    FreeMemory(intPtr);
                }
                catch
                {
                }
                return (string[])ListToArray(list);
            }

            /// <summary>
            /// Runs RunBootstrap before calling WcU84jkvjJ9JRjGviis on the new instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MacAddressReader()
            {
                RunBootstrap();
                WcU84jkvjJ9JRjGviis(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type ResolveType(RuntimeTypeHandle handle)
            {
                return Type.GetTypeFromHandle(handle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetMarshalSize(Type type)
            {
                return Marshal.SizeOf(type);
            }

            /// <summary>
            /// AllocHGlobal memory is unmanaged and is not reclaimed by the garbage collector. It
            /// stays allocated until it is released explicitly.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IntPtr AllocateBuffer(IntPtr size)
            {
                return Marshal.AllocHGlobal(size);
            }

            /// <summary>
            /// After a successful ReAllocHGlobal the old pointer must not be used, because the
            /// contents may have moved to the new address.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IntPtr ReallocateBuffer(IntPtr buffer, IntPtr size)
            {
                return Marshal.ReAllocHGlobal(buffer, size);
            }
        }

    }
}
