/*
 * Parameterless exception type that carries no message or data of its own.
 */
using System;

namespace XPVisiteMediche.Module.Win
{
    public class LongOperationTerminateException :Exception
    {
        public LongOperationTerminateException()
        {

        }
    }
}
