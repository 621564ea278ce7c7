/*
 * Holds RSA key components as jv6oNsRNSNU41c8R2c values and applies the stored key to fixed-size
 * blocks of bytes. ImportParameters must run before aKiigBbEUv, because the block method needs the
 * modulus and exponent that import stores. ExportParameters turns the stored values back into byte
 * arrays. The block length in bytes is set by the constructor, and every input to aKiigBbEUv must
 * match it exactly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace UvctWdoJZUtpcVp33W
{
    
    internal sealed partial class jhWuqa56irHX3WgVSb
{
    
    internal partial class sWfUyKWV2hJyWT8Url: RSA {

        private static object jv6ij2XD2n;
    
        /// <summary>
        /// Block length in bytes: 128 by default, or keySize / 8 otherwise, so a key size of 2048
        /// gives 256; integer division drops any remainder, so 1020 gives 127.
        /// </summary>
        private int X1WiCT0IYu;
    
    
        private object UhJiv0p2bg;
    
        private object A31iISXcI6;
    
        private object mdiiVQiEbo;
    
        private object TVXiJOADwm;
    
        private object S9ZiHWB6Sn;
    
        private object GxkiqaU1YT;
    
        private object QlviQCtBe6;
    
        private object AW9iKulelF;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
   public sWfUyKWV2hJyWT8Url()
   {
       // Both constructors make the same two calls, passing this object to the second, before they
       // set the block length.
       pBiy8SAdL0U3yuntjHbM();
       zOsQsZAdNIDO79LSZllA(this);
       X1WiCT0IYu = 128;
   }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
   public sWfUyKWV2hJyWT8Url(int keySize)
   {
       pBiy8SAdL0U3yuntjHbM();
       zOsQsZAdNIDO79LSZllA(this);
       X1WiCT0IYu = keySize / 8;
   }
        
        
    [MethodImpl(MethodImplOptions.NoInlining)]
   public override void  ImportParameters(RSAParameters parameters)
   {
       // Modulus and Exponent are always wrapped, even when the parameters leave them unset.
       UhJiv0p2bg = new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.Modulus);
       A31iISXcI6 = new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.Exponent);
       // Each private component that is null in the parameters stays null rather than being
       // wrapped, so a public-only key can be imported.
       mdiiVQiEbo = A8oDmXAdD03klDS9o7yQ(parameters.P, null) == true ? null : new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.P);
       TVXiJOADwm = A8oDmXAdD03klDS9o7yQ(parameters.Q, null) == true ? null : new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.Q);
       S9ZiHWB6Sn = A8oDmXAdD03klDS9o7yQ(parameters.DP, null) == true ? null : new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.DP);
       GxkiqaU1YT =A8oDmXAdD03klDS9o7yQ(parameters.DQ,null) == true ? null :  new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.DQ);
       QlviQCtBe6 = A8oDmXAdD03klDS9o7yQ(parameters.InverseQ,null) == true ? null : new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.InverseQ);
       AW9iKulelF =A8oDmXAdD03klDS9o7yQ(parameters.D,null) == true ? null : new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(parameters.D);
   }
   
    
    [MethodImpl(MethodImplOptions.NoInlining)]
   public override RSAParameters ExportParameters(bool includePrivateParameters)
   {
       RSAParameters result;
       result = new RSAParameters();
		
		            result.Modulus = (byte[]) VBcb0pAdEXf1iZbIbvrI(UhJiv0p2bg);
		
		            result.Exponent = (byte[]) VBcb0pAdEXf1iZbIbvrI(A31iISXcI6);
		
		            // Private components are copied only when asked for; otherwise the result
		            // carries only modulus and exponent.
		            if (includePrivateParameters)
		            {
		            result.P = (byte[]) VBcb0pAdEXf1iZbIbvrI(mdiiVQiEbo);
		
		
		            result.Q = (byte[]) VBcb0pAdEXf1iZbIbvrI(TVXiJOADwm);
		            result.DP = (byte[]) VBcb0pAdEXf1iZbIbvrI(S9ZiHWB6Sn);
		            result.DQ = (byte[]) VBcb0pAdEXf1iZbIbvrI(GxkiqaU1YT);
		
		            result.InverseQ = (byte[])VBcb0pAdEXf1iZbIbvrI(QlviQCtBe6);
		            result.D =(byte[]) VBcb0pAdEXf1iZbIbvrI(AW9iKulelF);
		            }
		
		            return result;
   }
   
        
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] aKiigBbEUv(byte[] data)
    {
            jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c value;
		
		            // Input must be exactly one block long; a shorter or longer array is rejected
		            // rather than padded or trimmed.
		            if (data.Length != X1WiCT0IYu)
		            {
		         throw new ArgumentException((string)f4sqiXAdT2ig7as8LUYJ(75704));
		            }
		
		            byte[] result;
		            // Without an imported modulus the method throws before any arithmetic is done.
		            if (A8oDmXAdD03klDS9o7yQ(UhJiv0p2bg, null) == false)
		            {
		                value = new jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c(data);
		            }
		            else throw new ArgumentException((string)f4sqiXAdT2ig7as8LUYJ(75776));
		            // The data value is checked against the modulus and rejected when
		            // w2l4RVAdbypWF9rqiVlD returns true.
		            if (w2l4RVAdbypWF9rqiVlD(value, UhJiv0p2bg) == true)
		            {
		                throw new ArgumentException((string)f4sqiXAdT2ig7as8LUYJ(75802));
		            }
		            // The value, the stored exponent and the modulus are passed to
		            // u4cG0rAdjyIZaICuo0a8. The result is turned back into bytes and handed to
		            // a3KicOgSUG together with the block length.
		            value = (jhWuqa56irHX3WgVSb.jv6oNsRNSNU41c8R2c)u4cG0rAdjyIZaICuo0a8(value, A31iISXcI6, UhJiv0p2bg);
		            result = (byte[]) VBcb0pAdEXf1iZbIbvrI(value);
		            return a3KicOgSUG(result, X1WiCT0IYu);
   }
    }
}

}
