/*
 * Declares an empty class with no members, so it carries no behaviour.
 */
namespace DevExpress.ExpressApp.Validation {
    public class ModelNodeListCreator {
    }
}
