/*
 * Lets a class be marked, at most once and inherited by subclasses, with an object count that is
 * read back through the nullable ObjectsCount property.
 */
using System;

namespace XPVisiteMediche.Module.Win
{
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class BatchCreationOptionsAttribute : System.Attribute
    {
        private int? objectsCount;
        private int? commitInterval;

        public BatchCreationOptionsAttribute(int objectsCount)
        {
            this.objectsCount = objectsCount;
        }
        public int? ObjectsCount { get { return objectsCount; } }
        public int? CommitInterval { get { return commitInterval; } }
    }
}
