/*
 * Loads a large set of setting fields on the enclosing QgeoUjG7FXPoMfGGkj instance from the object
 * passed to qQ52sLqGxN. The method walks three groups of values in a fixed order. Each group is
 * fetched by calling wqUmUeAVwFGyAAHxNRPf on HwtQIXAV7ECMIGQ4ayKk(params_type_caster) with a
 * different string and casting the result to sqdQKCkX48PiOv9LrC. Each value is then looked up in
 * that group with fCKR63AVPe3CpQLTueNZ under a string from g5MJxQAVxrLRHw8ipwgR, and is either
 * converted by qqMug6AVRAuM5MyOkZWn, GWDIihAVtrHBwmGShQfR or z401wBAVa81TNuogXCOd, or stored as
 * read. Most reads sit in their own try block with a fallback, so one bad entry does not stop the
 * rest. Reads outside a try end the whole method on an exception, and every later field keeps its
 * earlier value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGrid;
using DevExpress.Xpo;

namespace UvctWdoJZUtpcVp33W
{
    internal sealed partial class jhWuqa56irHX3WgVSb
    {
        internal sealed partial class QgeoUjG7FXPoMfGGkj
        {
            /// <summary>
            /// Overwrites the fields in place in one pass. Fields whose read has an empty catch or
            /// an if-guard keep the value they held before the call, so calling it again with a
            /// different source can leave a mix of old and new values. The attribute tells the JIT
            /// not to inline this method.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void qQ52sLqGxN(jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn params_type_caster)
            {
                // Holds the current group of values. It is reassigned three times, and every
                // fCKR63AVPe3CpQLTueNZ call reads from the group assigned last, so moving a read
                // past one of those reassignments changes which group it reads.
                jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC params_type_caster2;
                // These two locals are used only by the pair loop near the end of the first group.
                string str_pairs;
                string[] arr_pairs;

                // Fetches the first group. The cast throws InvalidCastException if
                // wqUmUeAVwFGyAAHxNRPf returns another type, and because there is no try here the
                // method then assigns nothing.
                params_type_caster2 = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)wqUmUeAVwFGyAAHxNRPf(HwtQIXAV7ECMIGQ4ayKk(params_type_caster), g5MJxQAVxrLRHw8ipwgR(79618));
                // This read has no null check and no try, so an exception from the lookup or from
                // qqMug6AVRAuM5MyOkZWn ends the method before any later field is set.
                OC4d2Gh61k = qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79654)));
                // Most fields follow this pattern. The code looks the value up and converts it
                // only when it is non-null; otherwise it takes the default after the colon. The
                // catch assigns that same default if the lookup or conversion throws. The lookup
                // runs twice per field, once for the null test and once for the conversion. For
                // this field, both the missing case and the failing case give false.
                try
                {
                    Ifld8hJ4S4 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79822)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79822))) : false;
                }
                catch
                {
                    Ifld8hJ4S4 = false;
                }
                try
                {
                    lOXd4nyTvL = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79854)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79854))) : false;
                }
                catch
                {
                    lOXd4nyTvL = false;
                }
                try
                {
                    // Unlike the fields above, this one defaults to true both when its value is
                    // absent and when reading it fails.
                    xuPddDT3Un = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79716)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79716))) : true;
                }
                catch
                {
                    xuPddDT3Un = true;
                }
                try
                {
                    k6wdE52RgC = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79772)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79772))) : false;
                }
                catch
                {
                    k6wdE52RgC = false;
                }
                // This field is reset to an empty string on every call rather than read from the
                // group.
                KuddD7mWZu = "";
                try
                {
                    // These three string fields are stored as read, with no conversion. A missing
                    // value or a failed read becomes an empty string, so this method never leaves
                    // them null.
                    furdAu8J0I = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79930)) != null ? fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79930)) : "";
                }
                catch
                {
                    furdAu8J0I = "";
                }
                try
                {
                    IDsd92miWy = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79950)) != null ? fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79950)) : "";
                }
                catch
                {
                    IDsd92miWy = "";
                }
                try
                {
                    XuOduD8k7b = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79970)) != null ? fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(79970)) : "";
                }
                catch
                {
                    XuOduD8k7b = "";
                }
                // These two reads have no try block. An exception here aborts the rest of the
                // method, while a missing value still yields false.
                Ua1dJJeT1D = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80146)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80146))) : false;
                p4pdHYBwsl = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80188)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80188))) : false;
                try
                {
                    // The catch is empty, so if the read or conversion throws, eecdfaBRRU keeps
                    // the value it had before the call instead of taking the true default.
                    eecdfaBRRU = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80228)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80228))) : true;
                }
                catch
                {
                }
                try
                {
                    // Same empty-catch case: on failure Mi5d654hZe is left unchanged, while an
                    // absent value gives false.
                    Mi5d654hZe = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80272)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80272))) : false;
                }
                catch
                {
                }
                try
                {
                    uP5dnRJReg = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80310)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80310))) : false;
                }
                catch
                {
                    uP5dnRJReg = false;
                }
                try
                {
                    // Empty catch again: an absent value gives true, and a failure leaves
                    // s8NdFbKE6t unchanged.
                    s8NdFbKE6t = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80384)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80384))) : true;
                }
                catch
                {
                }
                try
                {
                    HZRdw1F4Q3 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80434)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80434))) : false;
                }
                catch
                {
                    HZRdw1F4Q3 = false;
                }
                try
                {
                    // smMdZ8xtws defaults to true, and unlike the empty-catch fields above it also
                    // takes true when the read fails.
                    smMdZ8xtws = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80472)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80472))) : true;
                }
                catch
                {
                    smMdZ8xtws = true;
                }
                try
                {
                    DVmd5njiLU = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80518)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80518))) : false;
                }
                catch
                {
                    DVmd5njiLU = false;
                }
                try
                {
                    TXZdo3LgGv = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80554)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80554))) : false;
                }
                catch
                {
                    TXZdo3LgGv = false;
                }
                try
                {
                    fandPp3D30 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80592)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80592))) : false;
                }
                catch
                {
                    fandPp3D30 = false;
                }
                try
                {
                    VT2dWSVBYx = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80638)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80638))) : false;
                }
                catch
                {
                    VT2dWSVBYx = false;
                }
                try
                {
                    XScdNf06iq = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80676)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80676))) : false;
                }
                catch
                {
                    XScdNf06iq = false;
                }
                try
                {
                    qGRdRDL5KT = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80712)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80712))) : false;
                }
                catch
                {
                    qGRdRDL5KT = false;
                }
                try
                {
                    ihDdytsF7f = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80754)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80754))) : false;
                }
                catch
                {
                    ihDdytsF7f = false;
                }
                try
                {
                    pEDdXpewkF = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80792)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80792))) : false;
                }
                catch
                {
                    pEDdXpewkF = false;
                }
                try
                {
                    jYUdSl2Nhm = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80836)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80836))) : false;
                }
                catch
                {
                    jYUdSl2Nhm = false;
                }
                try
                {
                    // s6ZdT9JhLX and the next field both default to true on absence and on
                    // failure.
                    s6ZdT9JhLX = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80868)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80868))) : true;
                }
                catch
                {
                    s6ZdT9JhLX = true;
                }
                try
                {
                    t35dgEs8VY = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80900)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80900))) : true;
                }
                catch
                {
                    t35dgEs8VY = true;
                }
                try
                {
                    // The fields from aJ6dqgWUHI through IQldbNFQ6i all default to false on
                    // absence or failure, except EdmdeK6lYi, which defaults to true.
                    aJ6dqgWUHI = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80976)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(80976))) : false;
                }
                catch
                {
                    aJ6dqgWUHI = false;
                }
                try
                {
                    t8HdmRHF99 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81040)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81040))) : false;
                }
                catch
                {
                    t8HdmRHF99 = false;
                }
                try
                {
                    enfdLOIVuW = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81090)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81090))) : false;
                }
                catch
                {
                    enfdLOIVuW = false;
                }
                try
                {
                    GsEdlX18St = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81154)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81154))) : false;
                }
                catch
                {
                    GsEdlX18St = false;
                }
                try
                {
                    xBndtHvd2a = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81218)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81218))) : false;
                }
                catch
                {
                    xBndtHvd2a = false;
                }
                try
                {
                    aY9dcMFJWS = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81288)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81288))) : false;
                }
                catch
                {
                    aY9dcMFJWS = false;
                }
                try
                {
                    EdmdeK6lYi = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81346)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81346))) : true;
                }
                catch
                {
                    EdmdeK6lYi = true;
                }
                try
                {
                    IQldbNFQ6i = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81392)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81392))) : false;
                }
                catch
                {
                    IQldbNFQ6i = false;
                }
                try
                {
                    // This numeric setting is converted with GWDIihAVtrHBwmGShQfR. The value 9 is
                    // used both when the entry is absent and when the read or conversion throws.
                    ESrdalP7YM = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81460)) != null ? GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81460))) : 9;
                }
                catch
                {
                    ESrdalP7YM = 9;
                }
                try
                {
                    eUQdjGtItk = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81540)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81540))) : false;
                }
                catch
                {
                    eUQdjGtItk = false;
                }
                try
                {
                    uPOdKKdy79 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81636)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81636))) : false;
                }
                catch
                {
                    uPOdKKdy79 = false;
                }
                try
                {
                    NFZdkuvD6p = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81722)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81722))) : true;
                }
                catch
                {
                    NFZdkuvD6p = true;
                }
                try
                {
                    // Like eecdfaBRRU, this block and the next have empty catches. A failed read
                    // leaves NKwdxB3IT6 and ABhdC8JhtN at their previous values, while an absent
                    // value sets them to true.
                    NKwdxB3IT6 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81774)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81774))) : true;
                }
                catch
                {
                }
                try
                {
                    ABhdC8JhtN = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81826)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(81826))) : true;
                }
                catch
                {
                }
                // No try here, and an absent value gives true.
                iy8drHwnlI = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82032)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82032))) : true;
                // These three values are stored exactly as read, so they can end up null when the
                // group has no such entry.
                wi6dhBP6Cx = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82124));
                pQodsHrdr0 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82194));
                lSgdzSQUH1 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82274));
                try
                {
                    // The value is stored as read, with null or a failed read replaced by an empty
                    // string.
                    h1YE1pXqbx = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82314)) != null ? fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82314)) : "";
                }
                catch
                {
                    h1YE1pXqbx = "";
                }
                try
                {
                    // Same result as the ternary form used elsewhere, written as an explicit null
                    // check. A thrown exception also yields an empty string.
                    EhkdGcIZk5 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82248));
                    if (EhkdGcIZk5 == null)
                    {
                        EhkdGcIZk5 = "";
                    }
                }
                catch
                {
                    EhkdGcIZk5 = "";
                }
                try
                {
                    y25E05IcjL = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82710)) != null ? fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82710)) : "";
                }
                catch
                {
                    y25E05IcjL = "";
                }
                try
                {
                    // Falls back to the string returned by g5MJxQAVxrLRHw8ipwgR(77356), not to an
                    // empty string, both when the value is absent and when reading fails. The next
                    // field does the same with 77460.
                    G1AEOjeZD4 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82738)) != null ? fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82738)) : g5MJxQAVxrLRHw8ipwgR(77356);
                }
                catch
                {
                    G1AEOjeZD4 = g5MJxQAVxrLRHw8ipwgR(77356);
                }
                try
                {
                    aDMEi9cQ4Y = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82772)) != null ? fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82772)) : g5MJxQAVxrLRHw8ipwgR(77460);
                }
                catch
                {
                    aDMEi9cQ4Y = g5MJxQAVxrLRHw8ipwgR(77460);
                }
                // Stored as read, possibly null, and outside any try.
                bnAdvlWarg = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82354));
                try
                {
                    // GUFdVnAO5h and the field after it are normalised so that both null and
                    // failures become an empty string.
                    GUFdVnAO5h = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82422));
                    if (GUFdVnAO5h == null)
                    {
                        GUFdVnAO5h = "";
                    }
                }
                catch
                {
                    GUFdVnAO5h = "";
                }
                try
                {
                    aPCdIqd4qG = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82472));
                    if (aPCdIqd4qG == null)
                    {
                        aPCdIqd4qG = "";
                    }
                }
                catch
                {
                    aPCdIqd4qG = "";
                }
                // Converted with no null check or try, so an exception here stops the method
                // before the pair loop and before the second and third groups are read.
                pODdQkZ8kx = qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82546)));
                // RTEdM63Ha2 changes only when the value exists and NtVqM5AV9jMkXtacGBAi returns a
                // number above zero for it. Otherwise the field keeps its previous value; for
                // example, a value for which NtVqM5AV9jMkXtacGBAi returns 0 leaves it untouched.
                if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82606)) != null && NtVqM5AV9jMkXtacGBAi(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82606))) > 0)
                {
                    RTEdM63Ha2 = qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82606)));
                }
                // Hands the raw value to wQXrFVAVlsGeFBh0pGxc together with kHwdUBkgpW instead of
                // storing it in a field of this method.
                wQXrFVAVlsGeFBh0pGxc(kHwdUBkgpW, fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82646)));
                UqZdYVO3gs = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82668));
                // The explicit string cast throws if the stored value is of another type, and
                // nothing here catches that exception.
                str_pairs = (string)fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82854));
                // The value is a flat list, split on the pipe character into alternating first and
                // second items.
                arr_pairs = (string[])SnGYP5AVIsw1lW46YgdP(str_pairs, new char[] { '|' });
                // Each iteration consumes two elements, i * 2 and i * 2 + 1, so the loop runs
                // Length / 2 times with integer division. For example, five elements give 2
                // iterations using indexes 0 to 3, and the fifth element is ignored. A single
                // element gives no iterations.
                for (int i = 0; i < arr_pairs.Length / 2; i++)
                {
                    // Both items of a pair go through the same two nested zqCQJXAVBNFOr2UJKrrj
                    // calls, inner call first. OTflF7AVWy1H60KZ1ey0 then receives QbZEksNKBk and
                    // the two results, one pair at a time in the order the pairs appear in the
                    // string.
                    OTflF7AVWy1H60KZ1ey0(QbZEksNKBk,
                        zqCQJXAVBNFOr2UJKrrj(zqCQJXAVBNFOr2UJKrrj(arr_pairs[i * 2], g5MJxQAVxrLRHw8ipwgR(82816), g5MJxQAVxrLRHw8ipwgR(82810)), g5MJxQAVxrLRHw8ipwgR(82832), g5MJxQAVxrLRHw8ipwgR(76282)),
                        zqCQJXAVBNFOr2UJKrrj(zqCQJXAVBNFOr2UJKrrj(arr_pairs[i * 2 + 1], g5MJxQAVxrLRHw8ipwgR(82816), g5MJxQAVxrLRHw8ipwgR(82810)), g5MJxQAVxrLRHw8ipwgR(82832), g5MJxQAVxrLRHw8ipwgR(76282)));
                }
                // The last value of the first group has no guard, so a failure here skips the
                // second and third groups entirely.
                oiGEryMZOK = qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(82912)));

                // Fetches the second group from the same source with a different string. Every
                // read up to the next reassignment comes from this group.
                params_type_caster2 = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)wqUmUeAVwFGyAAHxNRPf(HwtQIXAV7ECMIGQ4ayKk(params_type_caster), g5MJxQAVxrLRHw8ipwgR(82976));
                try
                {
                    // Defaults to true when the value is absent or unreadable.
                    VXuEWCPWcs = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84494)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84494))) : true;
                }
                catch
                {
                    VXuEWCPWcs = true;
                }
                try
                {
                    // h01E4LRMyn is overwritten only when the value exists, so an absent value
                    // keeps the old content. A thrown exception, however, sets it to an empty
                    // string.
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84568)) != null)
                    {
                        h01E4LRMyn = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84568));
                    }
                }
                catch
                {
                    h01E4LRMyn = "";
                }
                // Neither this read nor the next has a guard, so an exception in either one ends
                // the method.
                j7nEBqUZPx = qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83006)));
                // DjIE2wQSrB must be read before the three assignments that follow, because it is
                // the fallback for VByEXHvAR2, oKWESoOwTf and HUSEyOMpr5.
                DjIE2wQSrB = qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83210)));
                // Seeds the three dependent fields with DjIE2wQSrB, and each is then overridden by
                // its own value when present. Example: if DjIE2wQSrB reads true and only
                // oKWESoOwTf has a value, which reads false, the three fields end as true, false,
                // true.
                VByEXHvAR2 = DjIE2wQSrB;
                oKWESoOwTf = DjIE2wQSrB;
                HUSEyOMpr5 = DjIE2wQSrB;
                try
                {
                    VByEXHvAR2 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83340)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83340))) : DjIE2wQSrB;
                }
                catch
                {
                    VByEXHvAR2 = DjIE2wQSrB;
                }
                try
                {
                    // S37E3W2Fdr, iNrEdCv8ia and JmSEpAnmGH default to true when absent or
                    // unreadable. S37E3W2Fdr sits between the DjIE2wQSrB-based reads but does not
                    // depend on DjIE2wQSrB.
                    S37E3W2Fdr = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83056)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83056))) : true;
                }
                catch
                {
                    S37E3W2Fdr = true;
                }
                try
                {
                    oKWESoOwTf = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83404)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83404))) : DjIE2wQSrB;
                }
                catch
                {
                    oKWESoOwTf = DjIE2wQSrB;
                }
                try
                {
                    HUSEyOMpr5 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83272)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83272))) : DjIE2wQSrB;
                }
                catch
                {
                    HUSEyOMpr5 = DjIE2wQSrB;
                }
                try
                {
                    iNrEdCv8ia = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83470)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83470))) : true;
                }
                catch
                {
                    iNrEdCv8ia = true;
                }
                // No try here, and an absent value gives true.
                mEGE78aLjF = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83106)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83106))) : true;
                try
                {
                    JmSEpAnmGH = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83158)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83158))) : true;
                }
                catch
                {
                    JmSEpAnmGH = true;
                }
                WNtEE3P9Ob = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83814)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83814))) : false;
                WNtEE3P9Ob = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83556)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83556))) : false;
                // This field is always reset to false, not read from the group.
                hXQEDvy7EA = false;
                // These three reads have no try, and absent values give false.
                eMHEv3qmjF = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84868)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84868))) : false;
                EPDEJ8O8Xi = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85072)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85072))) : false;
                CIuEqZB5T6 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84918)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84918))) : false;
                try
                {
                    // Converts the value to sqA6qYNn5ApS7w7xRT.kcsn9kgEHtT4tF3EKQ through
                    // xtHfXSAVvMWXob99TTaN, passing the type that J6MAFBAVdHsyVsxmf6dx obtains
                    // from its type handle. Only a present value is converted. Because the catch
                    // is empty, both an absent value and an unconvertible one leave NHYEQuFvVS
                    // unchanged.
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84972)) != null)
                    {
                        NHYEQuFvVS = (sqA6qYNn5ApS7w7xRT.kcsn9kgEHtT4tF3EKQ)xtHfXSAVvMWXob99TTaN(J6MAFBAVdHsyVsxmf6dx(typeof(sqA6qYNn5ApS7w7xRT.kcsn9kgEHtT4tF3EKQ).TypeHandle), fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84972)));
                    }
                }
                catch
                {
                }
                // No guard here, so an exception ends the method.
                xqaEFSbejR = qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83916)));
                try
                {
                    // T2iEAAmtMb defaults to false, while the next three fields default to true;
                    // each takes its default on absence or failure.
                    T2iEAAmtMb = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83658)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83658))) : false;
                }
                catch
                {
                    T2iEAAmtMb = false;
                }
                try
                {
                    WcCE9JyQw3 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83696)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83696))) : true;
                }
                catch
                {
                    WcCE9JyQw3 = true;
                }
                try
                {
                    ij4Eu6U0Iq = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83734)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83734))) : true;
                }
                catch
                {
                    ij4Eu6U0Iq = true;
                }
                try
                {
                    oDUExj162f = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83776)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83776))) : true;
                }
                catch
                {
                    oDUExj162f = true;
                }
                try
                {
                    // ofHEhoB7eS, iKREfVhtv3, c7jEbQ3UMC and JKNEC4SXyS default to false, and
                    // Ko9EaZvWbN defaults to true. Each uses its default both when the value is
                    // absent and when the read throws.
                    ofHEhoB7eS = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83964)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(83964))) : false;
                }
                catch
                {
                    ofHEhoB7eS = false;
                }
                try
                {
                    iKREfVhtv3 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84020)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84020))) : false;
                }
                catch
                {
                    iKREfVhtv3 = false;
                }
                try
                {
                    c7jEbQ3UMC = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84654)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84654))) : false;
                }
                catch
                {
                    c7jEbQ3UMC = false;
                }
                try
                {
                    Ko9EaZvWbN = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84716)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84716))) : true;
                }
                catch
                {
                    Ko9EaZvWbN = true;
                }
                try
                {
                    JKNEC4SXyS = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84788)) != null ? qqMug6AVRAuM5MyOkZWn(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84788))) : false;
                }
                catch
                {
                    JKNEC4SXyS = false;
                }
                // Picks one of two kcsn9kgEHtT4tF3EKQ members. It takes Trial_Days when
                // o8H6yGAVX4mCgRUQCPN9 returns true for the value and the string from
                // g5MJxQAVxrLRHw8ipwgR(86074), and Runtime_Minutes for any other result. There is
                // no try, so an exception from the lookup or the comparison ends the method.
                if (o8H6yGAVX4mCgRUQCPN9(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84094)), g5MJxQAVxrLRHw8ipwgR(86074)))
                {
                    xn0EwG7io2 = sqA6qYNn5ApS7w7xRT.kcsn9kgEHtT4tF3EKQ.Trial_Days;
                }
                else
                {
                    xn0EwG7io2 = sqA6qYNn5ApS7w7xRT.kcsn9kgEHtT4tF3EKQ.Runtime_Minutes;
                }
                // This numeric read is unguarded, so an absent or unconvertible value raises an
                // exception that ends the method.
                U8vEZcXgZu = GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84138)));
                try
                {
                    // Each guarded numeric read below changes its field only when the value is
                    // present and converts without throwing. Otherwise the field keeps its earlier
                    // value.
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85022)) != null)
                    {
                        QtuEKSYeFl = GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85022)));
                    }
                }
                catch
                {
                }
                try
                {
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84182)) != null)
                    {
                        fMvE5fDdm1 = GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84182)));
                    }
                }
                catch
                {
                }
                try
                {
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84224)) != null)
                    {
                        gLDE6MRsXi = GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84224)));
                    }
                }
                catch
                {
                }
                try
                {
                    // Unlike its neighbours, this field always receives a value: -1 when the entry
                    // is absent or fails to convert.
                    lQtEnmXrNF = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84276)) != null ? GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84276))) : -1;
                }
                catch
                {
                    lQtEnmXrNF = -1;
                }
                try
                {
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84344)) != null)
                    {
                        nsgEofrxRd = GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84344)));
                    }
                }
                catch
                {
                }
                try
                {
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84392)) != null)
                    {
                        opEEPW5mQX = GWDIihAVtrHBwmGShQfR(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84392)));
                    }
                }
                catch
                {
                }
                try
                {
                    // Builds a date from an eight-character value: four year digits, two month
                    // digits and two day digits. INLsslAV5ybsRaZriM6n takes these at offsets 0, 4
                    // and 6 with lengths 4, 2 and 2. Any exception from the substring calls, the
                    // conversions or the DateTime constructor is swallowed by the empty catch,
                    // which leaves McKE8BNXHr as it was. The constructor rejects month 13, for
                    // example.
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84450)) != null)
                    {
                        string year = (string)INLsslAV5ybsRaZriM6n(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84450)), 0, 4);
                        string month = (string)INLsslAV5ybsRaZriM6n(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84450)), 4, 2);
                        string day = (string)INLsslAV5ybsRaZriM6n(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(84450)), 6, 2);
                        McKE8BNXHr = new DateTime(GWDIihAVtrHBwmGShQfR(year), GWDIihAVtrHBwmGShQfR(month), GWDIihAVtrHBwmGShQfR(day));
                    }
                }
                catch
                {
                }
                try
                {
                    // Same eight-character date parsing for NisEHOUdEh, read from a different
                    // entry. Failures leave it unchanged.
                    if (fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85136)) != null)
                    {
                        string year = (string)INLsslAV5ybsRaZriM6n(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85136)), 0, 4);
                        string month = (string)INLsslAV5ybsRaZriM6n(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85136)), 4, 2);
                        string day = (string)INLsslAV5ybsRaZriM6n(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85136)), 6, 2);
                        NisEHOUdEh = new DateTime(GWDIihAVtrHBwmGShQfR(year), GWDIihAVtrHBwmGShQfR(month), GWDIihAVtrHBwmGShQfR(day));
                    }
                }
                catch
                {
                }

                // Fetches the third group, and all remaining reads come from it.
                params_type_caster2 = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)wqUmUeAVwFGyAAHxNRPf(HwtQIXAV7ECMIGQ4ayKk(params_type_caster), g5MJxQAVxrLRHw8ipwgR(85186));
                // Stored as read, with no guard, so it may be null.
                SPCENkKBEP = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85204));
                try
                {
                    // Falls back to the string from g5MJxQAVxrLRHw8ipwgR(79566) when the value is
                    // absent or when the read throws.
                    lMgEVq8fb3 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85772));
                    if (lMgEVq8fb3 == null)
                    {
                        lMgEVq8fb3 = g5MJxQAVxrLRHw8ipwgR(79566);
                    }
                }
                catch
                {
                    lMgEVq8fb3 = g5MJxQAVxrLRHw8ipwgR(79566);
                }
                try
                {
                    lxRERVQT3q = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85238));
                    if (lxRERVQT3q == null)
                    {
                        lxRERVQT3q = "";
                    }
                }
                catch
                {
                    lxRERVQT3q = "";
                }
                // These two values are stored as read and may be null.
                K3EETfcUln = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85280));
                mR8EgSOGl9 = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85330));
                try
                {
                    // Calling ToString on an absent value throws NullReferenceException, which the
                    // empty catch swallows. mtCEmcVMKh therefore changes only when the value
                    // exists and NtVqM5AV9jMkXtacGBAi of its text is above zero; otherwise it
                    // keeps its prior value.
                    if (NtVqM5AV9jMkXtacGBAi(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85370)).ToString()) > 0)
                    {
                        mtCEmcVMKh = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85370));
                    }
                }
                catch
                {
                }
                // This must be read before the next block, whose catch uses ifNELVEIEf as its
                // fallback.
                ifNELVEIEf = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85492));
                try
                {
                    // An unusable value for VyhEllMeTU has two different outcomes. If the value is
                    // absent, ToString throws and the catch copies ifNELVEIEf. If it is present
                    // but NtVqM5AV9jMkXtacGBAi returns 0 or less, nothing throws, and the field
                    // keeps its earlier value rather than taking ifNELVEIEf.
                    if (NtVqM5AV9jMkXtacGBAi(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85544)).ToString()) > 0)
                    {
                        VyhEllMeTU = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85544));
                    }
                }
                catch
                {
                    VyhEllMeTU = ifNELVEIEf;
                }
                try
                {
                    // Same guard as mtCEmcVMKh: absent or rejected values leave p15EtdK8Hj
                    // unchanged.
                    if (NtVqM5AV9jMkXtacGBAi(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85592)).ToString()) > 0)
                    {
                        p15EtdK8Hj = fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85592));
                    }
                }
                catch
                {
                }
                // The last two values pass through z401wBAVa81TNuogXCOd with no null check or try.
                // Any exception from them reaches the caller after every other field has already
                // been set.
                tSbEcTraWt = z401wBAVa81TNuogXCOd(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85656)));
                nV7EefGj3i = z401wBAVa81TNuogXCOd(fCKR63AVPe3CpQLTueNZ(params_type_caster2, g5MJxQAVxrLRHw8ipwgR(85716)));
            }
        }
    }
}
