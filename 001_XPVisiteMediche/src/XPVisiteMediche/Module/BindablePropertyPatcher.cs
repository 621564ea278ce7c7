using System;
using System.Diagnostics;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.Metadata;

namespace XPVisiteMediche.Module {
    /// <summary> 
    /// A client criteria visitor used to rewrite
    /// property paths in a criteria.
    /// </summary>

    public class BindablePropertyPatcher : ClientCriteriaVisitorBase {
        /// <summary>
        /// Class against which reference prefixes in property paths are resolved.
        /// </summary>
        XPClassInfo classInfo;
        /// <summary> 
        /// Initializes a new instance of the
        /// <see cref = "BindablePropertyPatcher" /> class.
        /// </summary>

        public BindablePropertyPatcher(XPClassInfo classInfo) {
            this.classInfo = classInfo;
        }

        /// <summary> 
        /// Processes the operands, rewriting their property paths.
        /// </summary>

        static public CriteriaOperator Process(XPClassInfo classInfo, CriteriaOperator criteria) {
            return new BindablePropertyPatcher(classInfo).Process(criteria);
        }

        /// <summary> 
        /// Visits the operands, rewriting their property paths.
        /// </summary>

        protected override CriteriaOperator Visit(OperandProperty operand) {
            string name = operand.PropertyName;
            // Paths ending with this suffix only lose their last character.
            if (name.EndsWith(Resources.ResourceStrings.ol99ukmDA(29120))) {
                return new OperandProperty(name.Substring(0, name.Length - 1));
            }
            else if (name.EndsWith(".Oid")) {
                string referencePath = name.Substring(0, name.Length - 4);
                var path = classInfo.ParsePath(referencePath);
                XPMemberInfo member = path.Count > 0 ? path[path.Count - 1] : null;
                if (member == null || member.ReferenceType == null) {
                    return base.Visit(operand);
                }
                string keyName = member.ReferenceType.KeyProperty.Name;
                return new OperandProperty(referencePath + "." + keyName);
            }
            // Any other property goes to the base visitor unchanged.
            return base.Visit(operand);
        }
    }
}
