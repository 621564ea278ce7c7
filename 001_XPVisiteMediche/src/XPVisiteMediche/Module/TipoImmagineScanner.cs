/*
 * Four scanner image formats numbered 1 to 4; zero matches none.
 */
namespace XPVisiteMediche.Module
{
    public enum TipoImmagineScanner
    {
        JPG2000 = 1,
        JPG,
        PDF,
        JBIG2,
       
    }
}
