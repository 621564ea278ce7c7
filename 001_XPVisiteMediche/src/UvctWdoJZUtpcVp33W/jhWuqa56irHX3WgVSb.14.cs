/*
 * Fills the settings held by QgeoUjG7FXPoMfGGkj from three sections taken from the argument a. The
 * sections are read one after another through the single local section. Each value is fetched by
 * ShjrxtYrcsoPvo6slrGK using a key produced by KxgJXVYekfGMXQhk0Am6. It is then stored as a
 * string, turned into a flag by eCQ0uCYr20ZS3RxwCrbb, or turned into a number by
 * xHWquMYreeRf5SJT2hen. Most reads are wrapped so that a missing key or a failed conversion leaves
 * a default, but a few are unguarded and let an exception leave the method before later fields are
 * assigned. Some fields fall back on values read earlier in the same call, so the order of the
 * reads matters.
 */
using System;
using System.Runtime.CompilerServices;

namespace UvctWdoJZUtpcVp33W
{
	internal sealed partial class jhWuqa56irHX3WgVSb
	{
		internal sealed partial class QgeoUjG7FXPoMfGGkj
		{
			/// <summary>
			/// Reads every setting in a fixed order and writes it straight into this instance's
			/// fields, returning nothing. Three guard styles recur. The first is a try whose catch
			/// writes the same default as the missing-key branch. The second is a try with an empty
			/// catch, which keeps whatever the field held before the call. The third has no try at
			/// all, so an exception ends the method early.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void qQ52sLqGxN(jhWuqa56irHX3WgVSb.b3o82sI3xO4N4RHOHn a)
			{
				// First of three sections taken from a. The same local is reassigned later, so
				// each lookup below uses whichever section was fetched most recently.
				jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC section = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)y1LMrbYrO1esUehLZ9O9(WVjErOYedmq2bEvA4u5j(a), KxgJXVYekfGMXQhk0Am6(52244));
				// No null check or try here, so if this read or its conversion throws, the method
				// stops before any other field is set.
				this.OC4d2Gh61k = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52280)));
				try
				{
					// The key is looked up twice, once to test for null and once to convert. A
					// missing key gives false, and the catch writes the same false, so a value
					// that fails to convert behaves like an absent one.
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52448)) != null)
					{
						this.Ifld8hJ4S4 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52448)));
					}
					else
					{
						this.Ifld8hJ4S4 = false;
					}
				}
				catch
				{
					this.Ifld8hJ4S4 = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52480)) != null)
					{
						this.lOXd4nyTvL = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52480)));
					}
					else
					{
						this.lOXd4nyTvL = false;
					}
				}
				catch
				{
					this.lOXd4nyTvL = false;
				}
				try
				{
					// Same pattern as above, but the default is true, so this flag stays on unless
					// the section supplies a value.
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52342)) != null)
					{
						this.xuPddDT3Un = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52342)));
					}
					else
					{
						this.xuPddDT3Un = true;
					}
				}
				catch
				{
					this.xuPddDT3Un = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52398)) != null)
					{
						this.k6wdE52RgC = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52398)));
					}
					else
					{
						this.k6wdE52RgC = false;
					}
				}
				catch
				{
					this.k6wdE52RgC = false;
				}
				// KuddD7mWZu is not read from the section; each call resets it to an empty string.
				this.KuddD7mWZu = "";
				try
				{
					// String settings follow the same shape: the raw value is stored unchanged
					// when present, otherwise an empty string, so this block never leaves these
					// fields null.
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52556)) != null)
					{
						this.furdAu8J0I = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52556));
					}
					else
					{
						this.furdAu8J0I = "";
					}
				}
				catch
				{
					this.furdAu8J0I = "";
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52576)) != null)
					{
						this.IDsd92miWy = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52576));
					}
					else
					{
						this.IDsd92miWy = "";
					}
				}
				catch
				{
					this.IDsd92miWy = "";
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52596)) != null)
					{
						this.XuOduD8k7b = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52596));
					}
					else
					{
						this.XuOduD8k7b = "";
					}
				}
				catch
				{
					this.XuOduD8k7b = "";
				}
				// Unlike its neighbours, this read and the next have no try. A value that
				// eCQ0uCYr20ZS3RxwCrbb cannot convert ends the method, and every later field keeps
				// its previous value.
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52772)) != null)
				{
					this.Ua1dJJeT1D = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52772)));
				}
				else
				{
					this.Ua1dJJeT1D = false;
				}
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52814)) != null)
				{
					this.p4pdHYBwsl = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52814)));
				}
				else
				{
					this.p4pdHYBwsl = false;
				}
				// Empty catch. A missing key sets true, but if the lookup or conversion throws,
				// eecdfaBRRU keeps whatever it held before this call.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52854)) != null)
					{
						this.eecdfaBRRU = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52854)));
					}
					else
					{
						this.eecdfaBRRU = true;
					}
				}
				catch
				{
				}
				// Also an empty catch, this time with a false default when the key is absent.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52898)) != null)
					{
						this.Mi5d654hZe = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52898)));
					}
					else
					{
						this.Mi5d654hZe = false;
					}
				}
				catch
				{
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52936)) != null)
					{
						this.uP5dnRJReg = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(52936)));
					}
					else
					{
						this.uP5dnRJReg = false;
					}
				}
				catch
				{
					this.uP5dnRJReg = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53010)) != null)
					{
						this.s8NdFbKE6t = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53010)));
					}
					else
					{
						this.s8NdFbKE6t = true;
					}
				}
				catch
				{
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53060)) != null)
					{
						this.HZRdw1F4Q3 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53060)));
					}
					else
					{
						this.HZRdw1F4Q3 = false;
					}
				}
				catch
				{
					this.HZRdw1F4Q3 = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53098)) != null)
					{
						this.smMdZ8xtws = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53098)));
					}
					else
					{
						this.smMdZ8xtws = true;
					}
				}
				catch
				{
					this.smMdZ8xtws = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53144)) != null)
					{
						this.DVmd5njiLU = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53144)));
					}
					else
					{
						this.DVmd5njiLU = false;
					}
				}
				catch
				{
					this.DVmd5njiLU = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53180)) != null)
					{
						this.TXZdo3LgGv = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53180)));
					}
					else
					{
						this.TXZdo3LgGv = false;
					}
				}
				catch
				{
					this.TXZdo3LgGv = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53218)) != null)
					{
						this.fandPp3D30 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53218)));
					}
					else
					{
						this.fandPp3D30 = false;
					}
				}
				catch
				{
					this.fandPp3D30 = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53264)) != null)
					{
						this.VT2dWSVBYx = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53264)));
					}
					else
					{
						this.VT2dWSVBYx = false;
					}
				}
				catch
				{
					this.VT2dWSVBYx = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53302)) != null)
					{
						this.XScdNf06iq = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53302)));
					}
					else
					{
						this.XScdNf06iq = false;
					}
				}
				catch
				{
					this.XScdNf06iq = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53338)) != null)
					{
						this.qGRdRDL5KT = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53338)));
					}
					else
					{
						this.qGRdRDL5KT = false;
					}
				}
				catch
				{
					this.qGRdRDL5KT = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53380)) != null)
					{
						this.ihDdytsF7f = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53380)));
					}
					else
					{
						this.ihDdytsF7f = false;
					}
				}
				catch
				{
					this.ihDdytsF7f = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53418)) != null)
					{
						this.pEDdXpewkF = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53418)));
					}
					else
					{
						this.pEDdXpewkF = false;
					}
				}
				catch
				{
					this.pEDdXpewkF = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53462)) != null)
					{
						this.jYUdSl2Nhm = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53462)));
					}
					else
					{
						this.jYUdSl2Nhm = false;
					}
				}
				catch
				{
					this.jYUdSl2Nhm = false;
				}
				try
				{
					// Defaults to true both when absent and on failure; the next block uses the
					// same rule.
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53494)) != null)
					{
						this.s6ZdT9JhLX = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53494)));
					}
					else
					{
						this.s6ZdT9JhLX = true;
					}
				}
				catch
				{
					this.s6ZdT9JhLX = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53526)) != null)
					{
						this.t35dgEs8VY = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53526)));
					}
					else
					{
						this.t35dgEs8VY = true;
					}
				}
				catch
				{
					this.t35dgEs8VY = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53602)) != null)
					{
						this.aJ6dqgWUHI = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53602)));
					}
					else
					{
						this.aJ6dqgWUHI = false;
					}
				}
				catch
				{
					this.aJ6dqgWUHI = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53666)) != null)
					{
						this.t8HdmRHF99 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53666)));
					}
					else
					{
						this.t8HdmRHF99 = false;
					}
				}
				catch
				{
					this.t8HdmRHF99 = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53716)) != null)
					{
						this.enfdLOIVuW = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53716)));
					}
					else
					{
						this.enfdLOIVuW = false;
					}
				}
				catch
				{
					this.enfdLOIVuW = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53780)) != null)
					{
						this.GsEdlX18St = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53780)));
					}
					else
					{
						this.GsEdlX18St = false;
					}
				}
				catch
				{
					this.GsEdlX18St = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53844)) != null)
					{
						this.xBndtHvd2a = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53844)));
					}
					else
					{
						this.xBndtHvd2a = false;
					}
				}
				catch
				{
					this.xBndtHvd2a = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53914)) != null)
					{
						this.aY9dcMFJWS = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53914)));
					}
					else
					{
						this.aY9dcMFJWS = false;
					}
				}
				catch
				{
					this.aY9dcMFJWS = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53972)) != null)
					{
						this.EdmdeK6lYi = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(53972)));
					}
					else
					{
						this.EdmdeK6lYi = true;
					}
				}
				catch
				{
					this.EdmdeK6lYi = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54018)) != null)
					{
						this.IQldbNFQ6i = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54018)));
					}
					else
					{
						this.IQldbNFQ6i = false;
					}
				}
				catch
				{
					this.IQldbNFQ6i = false;
				}
				// ESrdalP7YM is a number converted by xHWquMYreeRf5SJT2hen. Both the missing-key
				// branch and the catch store 9, so a non-numeric value ends up the same as an
				// absent one.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54086)) != null)
					{
						this.ESrdalP7YM = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54086)));
					}
					else
					{
						this.ESrdalP7YM = 9;
					}
				}
				catch
				{
					this.ESrdalP7YM = 9;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54166)) != null)
					{
						this.eUQdjGtItk = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54166)));
					}
					else
					{
						this.eUQdjGtItk = false;
					}
				}
				catch
				{
					this.eUQdjGtItk = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54262)) != null)
					{
						this.uPOdKKdy79 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54262)));
					}
					else
					{
						this.uPOdKKdy79 = false;
					}
				}
				catch
				{
					this.uPOdKKdy79 = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54348)) != null)
					{
						this.NFZdkuvD6p = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54348)));
					}
					else
					{
						this.NFZdkuvD6p = true;
					}
				}
				catch
				{
					this.NFZdkuvD6p = true;
				}
				// This block and the next default to true when the key is absent, but keep the
				// prior value when the read throws.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54400)) != null)
					{
						this.NKwdxB3IT6 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54400)));
					}
					else
					{
						this.NKwdxB3IT6 = true;
					}
				}
				catch
				{
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54452)) != null)
					{
						this.ABhdC8JhtN = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54452)));
					}
					else
					{
						this.ABhdC8JhtN = true;
					}
				}
				catch
				{
				}
				// Unguarded read defaulting to true; an exception here propagates out of the
				// method.
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54658)) != null)
				{
					this.iy8drHwnlI = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54658)));
				}
				else
				{
					this.iy8drHwnlI = true;
				}
				// These three are assigned directly with no null replacement. They can hold null
				// when their keys are absent, and any exception propagates.
				this.wi6dhBP6Cx = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54750));
				this.pQodsHrdr0 = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54820));
				this.lSgdzSQUH1 = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54900));
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54940)) != null)
					{
						this.h1YE1pXqbx = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54940));
					}
					else
					{
						this.h1YE1pXqbx = "";
					}
				}
				catch
				{
					this.h1YE1pXqbx = "";
				}
				// Same result as the test-then-read pattern but with a single lookup: the value is
				// stored first and a null is then replaced by an empty string.
				try
				{
					this.EhkdGcIZk5 = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54874));
					if (this.EhkdGcIZk5 == null)
					{
						this.EhkdGcIZk5 = "";
					}
				}
				catch
				{
					this.EhkdGcIZk5 = "";
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55336)) != null)
					{
						this.y25E05IcjL = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55336));
					}
					else
					{
						this.y25E05IcjL = "";
					}
				}
				catch
				{
					this.y25E05IcjL = "";
				}
				// The defaults here are not empty strings but fixed strings returned by
				// KxgJXVYekfGMXQhk0Am6. They are used both for an absent key and for a failed
				// read.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55364)) != null)
					{
						this.G1AEOjeZD4 = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55364));
					}
					else
					{
						this.G1AEOjeZD4 = KxgJXVYekfGMXQhk0Am6(49982);
					}
				}
				catch
				{
					this.G1AEOjeZD4 = KxgJXVYekfGMXQhk0Am6(49982);
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55398)) != null)
					{
						this.aDMEi9cQ4Y = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55398));
					}
					else
					{
						this.aDMEi9cQ4Y = KxgJXVYekfGMXQhk0Am6(50086);
					}
				}
				catch
				{
					this.aDMEi9cQ4Y = KxgJXVYekfGMXQhk0Am6(50086);
				}
				// bnAdvlWarg is stored raw and may stay null.
				this.bnAdvlWarg = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(54980));
				try
				{
					this.GUFdVnAO5h = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55048));
					if (this.GUFdVnAO5h == null)
					{
						this.GUFdVnAO5h = "";
					}
				}
				catch
				{
					this.GUFdVnAO5h = "";
				}
				try
				{
					this.aPCdIqd4qG = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55098));
					if (this.aPCdIqd4qG == null)
					{
						this.aPCdIqd4qG = "";
					}
				}
				catch
				{
					this.aPCdIqd4qG = "";
				}
				// Converted with no null test or try, so an absent value goes straight to
				// eCQ0uCYr20ZS3RxwCrbb and any exception ends the method.
				this.pODdQkZ8kx = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55172)));
				// RTEdM63Ha2 changes only when the value exists and WkmjDTYr66IZC4xloA5U gives a
				// positive result for it. Otherwise the field keeps its earlier value.
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55232)) != null && WkmjDTYr66IZC4xloA5U(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55232))) > 0)
				{
					this.RTEdM63Ha2 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55232)));
				}
				// The raw value is handed to T8LOQ3Yrr1Zn9BhDSP06 together with kHwdUBkgpW rather
				// than assigned to a field here.
				T8LOQ3Yrr1Zn9BhDSP06(this.kHwdUBkgpW, ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55272)));
				this.UqZdYVO3gs = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55294));
				// Read as a list of alternating keys and values, split on the pipe character.
				// There is no null check or try around this block, so a failure here leaves the
				// method with the rest of the first section unread.
				string mappingText = (string)ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55468));
				char[] separators = new char[1];
				separators[0] = '|';
				string[] mappingParts = (string[])HaYnPqYrTcsloMlV3wUN(mappingText, separators);
				// Walks the parts in pairs, where entry 2i is the key and 2i+1 the value. With 5
				// parts, Length / 2 is 2, so pairs (0,1) and (2,3) are used and part 4 is ignored.
				// With 0 or 1 part the loop does not run.
				for (int index = 0; index < mappingParts.Length / 2; index++)
				{
					// Key and value each pass through TYve8jYeFO1oVe85XlRx twice, each call with
					// its own fixed pair of strings. MVq65HYrJeVc7EaNdNpT then receives QbZEksNKBk
					// and the resulting pair. The same two calls run on both sides, so key and
					// value get identical treatment.
					MVq65HYrJeVc7EaNdNpT(this.QbZEksNKBk, TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(mappingParts[index * 2], KxgJXVYekfGMXQhk0Am6(55436), KxgJXVYekfGMXQhk0Am6(46868)), KxgJXVYekfGMXQhk0Am6(55452), KxgJXVYekfGMXQhk0Am6(48902)), TYve8jYeFO1oVe85XlRx(TYve8jYeFO1oVe85XlRx(mappingParts[index * 2 + 1], KxgJXVYekfGMXQhk0Am6(55436), KxgJXVYekfGMXQhk0Am6(46868)), KxgJXVYekfGMXQhk0Am6(55452), KxgJXVYekfGMXQhk0Am6(48902)));
				}
				this.oiGEryMZOK = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55526)));
				// Switches to the second section; every read until the next reassignment uses it.
				section = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)y1LMrbYrO1esUehLZ9O9(WVjErOYedmq2bEvA4u5j(a), KxgJXVYekfGMXQhk0Am6(55590));
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57108)) != null)
					{
						this.VXuEWCPWcs = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57108)));
					}
					else
					{
						this.VXuEWCPWcs = true;
					}
				}
				catch
				{
					this.VXuEWCPWcs = true;
				}
				// No else branch here. When the key is absent, h01E4LRMyn keeps its earlier value,
				// but a thrown exception sets it to an empty string.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57182)) != null)
					{
						this.h01E4LRMyn = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57182));
					}
				}
				catch
				{
					this.h01E4LRMyn = "";
				}
				this.j7nEBqUZPx = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55620)));
				// DjIE2wQSrB must be read before the blocks below, because it is the fallback for
				// VByEXHvAR2, oKWESoOwTf and HUSEyOMpr5.
				this.DjIE2wQSrB = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55824)));
				// Seeds the three dependent flags so they already hold DjIE2wQSrB; each block
				// below replaces one only when its own key supplies a value. For example, if
				// DjIE2wQSrB reads true and the key for oKWESoOwTf is absent, oKWESoOwTf ends up
				// true.
				this.VByEXHvAR2 = this.DjIE2wQSrB;
				this.oKWESoOwTf = this.DjIE2wQSrB;
				this.HUSEyOMpr5 = this.DjIE2wQSrB;
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55954)) != null)
					{
						this.VByEXHvAR2 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55954)));
					}
					else
					{
						this.VByEXHvAR2 = this.DjIE2wQSrB;
					}
				}
				catch
				{
					this.VByEXHvAR2 = this.DjIE2wQSrB;
				}
				// Independent of DjIE2wQSrB; this flag defaults to true when absent or unreadable.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55670)) != null)
					{
						this.S37E3W2Fdr = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55670)));
					}
					else
					{
						this.S37E3W2Fdr = true;
					}
				}
				catch
				{
					this.S37E3W2Fdr = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56018)) != null)
					{
						this.oKWESoOwTf = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56018)));
					}
					else
					{
						this.oKWESoOwTf = this.DjIE2wQSrB;
					}
				}
				catch
				{
					this.oKWESoOwTf = this.DjIE2wQSrB;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55886)) != null)
					{
						this.HUSEyOMpr5 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55886)));
					}
					else
					{
						this.HUSEyOMpr5 = this.DjIE2wQSrB;
					}
				}
				catch
				{
					this.HUSEyOMpr5 = this.DjIE2wQSrB;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56084)) != null)
					{
						this.iNrEdCv8ia = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56084)));
					}
					else
					{
						this.iNrEdCv8ia = true;
					}
				}
				catch
				{
					this.iNrEdCv8ia = true;
				}
				// No try, so a conversion failure here leaves the method.
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55720)) != null)
				{
					this.mEGE78aLjF = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55720)));
				}
				else
				{
					this.mEGE78aLjF = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55772)) != null)
					{
						this.JmSEpAnmGH = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(55772)));
					}
					else
					{
						this.JmSEpAnmGH = true;
					}
				}
				catch
				{
					this.JmSEpAnmGH = true;
				}
				// WNtEE3P9Ob is written by this block and again by the next one, which assigns on
				// both branches. The stored value therefore comes only from the second key, though
				// this first lookup still runs and can still throw.
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56428)) != null)
				{
					this.WNtEE3P9Ob = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56428)));
				}
				else
				{
					this.WNtEE3P9Ob = false;
				}
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56170)) != null)
				{
					this.WNtEE3P9Ob = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56170)));
				}
				else
				{
					this.WNtEE3P9Ob = false;
				}
				// Always false after this method; no key is read for it.
				this.hXQEDvy7EA = false;
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57482)) != null)
				{
					this.eMHEv3qmjF = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57482)));
				}
				else
				{
					this.eMHEv3qmjF = false;
				}
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57686)) != null)
				{
					this.EPDEJ8O8Xi = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57686)));
				}
				else
				{
					this.EPDEJ8O8Xi = false;
				}
				if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57532)) != null)
				{
					this.CIuEqZB5T6 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57532)));
				}
				else
				{
					this.CIuEqZB5T6 = false;
				}
				// Converts the raw value into a Licensing.LicenseLimitKind by passing the enum
				// type and the value to z9uKeDYrUFfnCT6eq3Cn. When the key is absent or the
				// conversion throws, NHYEQuFvVS keeps its previous value.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57586)) != null)
					{
						this.NHYEQuFvVS = (Licensing.LicenseLimitKind)z9uKeDYrUFfnCT6eq3Cn(uRW7QYYrbJ5HKNh8C4ne(typeof(Licensing.LicenseLimitKind).TypeHandle), ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57586)));
					}
				}
				catch
				{
				}
				// Unguarded conversion; an exception ends the method before the remaining
				// second-section fields are read.
				this.xqaEFSbejR = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56530)));
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56272)) != null)
					{
						this.T2iEAAmtMb = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56272)));
					}
					else
					{
						this.T2iEAAmtMb = false;
					}
				}
				catch
				{
					this.T2iEAAmtMb = false;
				}
				// This block and the next two default to true when the key is absent or the read
				// fails.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56310)) != null)
					{
						this.WcCE9JyQw3 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56310)));
					}
					else
					{
						this.WcCE9JyQw3 = true;
					}
				}
				catch
				{
					this.WcCE9JyQw3 = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56348)) != null)
					{
						this.ij4Eu6U0Iq = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56348)));
					}
					else
					{
						this.ij4Eu6U0Iq = true;
					}
				}
				catch
				{
					this.ij4Eu6U0Iq = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56390)) != null)
					{
						this.oDUExj162f = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56390)));
					}
					else
					{
						this.oDUExj162f = true;
					}
				}
				catch
				{
					this.oDUExj162f = true;
				}
				// Back to false defaults, with the catch matching the missing-key branch.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56578)) != null)
					{
						this.ofHEhoB7eS = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56578)));
					}
					else
					{
						this.ofHEhoB7eS = false;
					}
				}
				catch
				{
					this.ofHEhoB7eS = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56634)) != null)
					{
						this.iKREfVhtv3 = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56634)));
					}
					else
					{
						this.iKREfVhtv3 = false;
					}
				}
				catch
				{
					this.iKREfVhtv3 = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57268)) != null)
					{
						this.c7jEbQ3UMC = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57268)));
					}
					else
					{
						this.c7jEbQ3UMC = false;
					}
				}
				catch
				{
					this.c7jEbQ3UMC = false;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57330)) != null)
					{
						this.Ko9EaZvWbN = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57330)));
					}
					else
					{
						this.Ko9EaZvWbN = true;
					}
				}
				catch
				{
					this.Ko9EaZvWbN = true;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57402)) != null)
					{
						this.JKNEC4SXyS = eCQ0uCYr20ZS3RxwCrbb(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57402)));
					}
					else
					{
						this.JKNEC4SXyS = false;
					}
				}
				catch
				{
					this.JKNEC4SXyS = false;
				}
				// Chooses the limit kind from a comparison by oBVW9yYrB9mpxYS2WXkO between the
				// stored value and a fixed string. A true result selects Trial_Days and any other
				// result selects Runtime_Minutes. There is no try, so an exception from the lookup
				// or comparison leaves the method.
				if (oBVW9yYrB9mpxYS2WXkO(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56708)), KxgJXVYekfGMXQhk0Am6(58670)))
				{
					this.xn0EwG7io2 = Licensing.LicenseLimitKind.Trial_Days;
				}
				else
				{
					this.xn0EwG7io2 = Licensing.LicenseLimitKind.Runtime_Minutes;
				}
				// Numeric read with no guard, unlike the numeric reads that follow.
				this.U8vEZcXgZu = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56752)));
				// These numeric reads assign only when the key is present and swallow failures, so
				// an absent or non-numeric value leaves the field as it was.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57636)) != null)
					{
						this.QtuEKSYeFl = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57636)));
					}
				}
				catch
				{
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56796)) != null)
					{
						this.fMvE5fDdm1 = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56796)));
					}
				}
				catch
				{
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56838)) != null)
					{
						this.gLDE6MRsXi = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56838)));
					}
				}
				catch
				{
				}
				// Unlike the reads around it, a missing or unconvertible value here stores -1
				// rather than keeping the old number.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56890)) != null)
					{
						this.lQtEnmXrNF = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56890)));
					}
					else
					{
						this.lQtEnmXrNF = -1;
					}
				}
				catch
				{
					this.lQtEnmXrNF = -1;
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56958)) != null)
					{
						this.nsgEofrxRd = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(56958)));
					}
				}
				catch
				{
				}
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57006)) != null)
					{
						this.opEEPW5mQX = xHWquMYreeRf5SJT2hen(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57006)));
					}
				}
				catch
				{
				}
				// Expects the value laid out with characters 0–3 as the year, 4–5 as the month and
				// 6–7 as the day, each converted by xHWquMYreeRf5SJT2hen. If any step throws, the
				// empty catch leaves McKE8BNXHr unchanged. This includes a month outside 1–12,
				// which makes the DateTime constructor throw.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57064)) != null)
					{
						string startYear = (string)qlUfptYrMuho33Har97V(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57064)), 0, 4);
						string startMonth = (string)qlUfptYrMuho33Har97V(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57064)), 4, 2);
						string startDay = (string)qlUfptYrMuho33Har97V(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57064)), 6, 2);
						this.McKE8BNXHr = new DateTime(xHWquMYreeRf5SJT2hen(startYear), xHWquMYreeRf5SJT2hen(startMonth), xHWquMYreeRf5SJT2hen(startDay));
					}
				}
				catch
				{
				}
				// Same layout and the same keep-old-value rule for NisEHOUdEh.
				try
				{
					if (ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57750)) != null)
					{
						string endYear = (string)qlUfptYrMuho33Har97V(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57750)), 0, 4);
						string endMonth = (string)qlUfptYrMuho33Har97V(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57750)), 4, 2);
						string endDay = (string)qlUfptYrMuho33Har97V(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57750)), 6, 2);
						this.NisEHOUdEh = new DateTime(xHWquMYreeRf5SJT2hen(endYear), xHWquMYreeRf5SJT2hen(endMonth), xHWquMYreeRf5SJT2hen(endDay));
					}
				}
				catch
				{
				}
				// Third section; the remaining fields come from it.
				section = (jhWuqa56irHX3WgVSb.sqdQKCkX48PiOv9LrC)y1LMrbYrO1esUehLZ9O9(WVjErOYedmq2bEvA4u5j(a), KxgJXVYekfGMXQhk0Am6(57800));
				// Stored raw, with no default and no guard.
				this.SPCENkKBEP = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57818));
				try
				{
					// A null lookup and a failure both fall back to the fixed string from
					// KxgJXVYekfGMXQhk0Am6, not to an empty string.
					this.lMgEVq8fb3 = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58386));
					if (this.lMgEVq8fb3 == null)
					{
						this.lMgEVq8fb3 = KxgJXVYekfGMXQhk0Am6(52192);
					}
				}
				catch
				{
					this.lMgEVq8fb3 = KxgJXVYekfGMXQhk0Am6(52192);
				}
				// Null or failure gives an empty string.
				try
				{
					this.lxRERVQT3q = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57852));
					if (this.lxRERVQT3q == null)
					{
						this.lxRERVQT3q = "";
					}
				}
				catch
				{
					this.lxRERVQT3q = "";
				}
				this.K3EETfcUln = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57894));
				this.mR8EgSOGl9 = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57944));
				// Calling ToString on a null lookup throws inside the try, so an absent key is
				// silently ignored and mtCEmcVMKh keeps its earlier value. It is also kept when
				// WkmjDTYr66IZC4xloA5U gives zero or less.
				try
				{
					if (WkmjDTYr66IZC4xloA5U(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57984)).ToString()) > 0)
					{
						this.mtCEmcVMKh = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(57984));
					}
				}
				catch
				{
				}
				// ifNELVEIEf is read first because the next block falls back to it.
				this.ifNELVEIEf = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58106));
				// Three outcomes are possible. A positive result from WkmjDTYr66IZC4xloA5U stores
				// the value, and a non-positive result leaves VyhEllMeTU unchanged. An exception
				// copies ifNELVEIEf; this includes the one ToString raises for an absent key.
				try
				{
					if (WkmjDTYr66IZC4xloA5U(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58158)).ToString()) > 0)
					{
						this.VyhEllMeTU = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58158));
					}
				}
				catch
				{
					this.VyhEllMeTU = this.ifNELVEIEf;
				}
				// Same shape as mtCEmcVMKh: assigned only for a positive result, otherwise left
				// unchanged, with failures ignored.
				try
				{
					if (WkmjDTYr66IZC4xloA5U(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58206)).ToString()) > 0)
					{
						this.p15EtdK8Hj = ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58206));
					}
				}
				catch
				{
				}
				// The last two values pass through ObB540YrWdZaf310Blin with no guard, so a
				// failure here reaches the caller after all earlier fields have been set.
				this.tSbEcTraWt = ObB540YrWdZaf310Blin(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58270)));
				this.nV7EefGj3i = ObB540YrWdZaf310Blin(ShjrxtYrcsoPvo6slrGK(section, KxgJXVYekfGMXQhk0Am6(58330)));
			}
		}
	}
}
