/*
 * Combines comparison ordering with an action that takes data and returns an integer.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Common
{
    interface IPrioritizable : IComparable
    {
        int Action(object actionData);
    }
}
