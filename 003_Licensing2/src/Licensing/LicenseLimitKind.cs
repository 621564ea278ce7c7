/*
 * Distinguishes license limits counted in trial days from those in runtime minutes.
 */
namespace Licensing {
    enum LicenseLimitKind {
        Trial_Days,
        Runtime_Minutes,
    }
}
