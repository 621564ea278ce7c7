namespace ProgressApp {
    // The obfuscator's constructor hooks of the form and its panel; nothing is left for them to do.
    internal partial class MessageBoxForm {
        internal static void q2cErgHQHmebE5BDFNQ(object form) {
        }

        internal partial class GradientPanel {
            internal static void MRTGJ0p4UO36ThVx3Sb(object panel) {
            }
        }
    }
}
