/*
 * Pooled-object contract: Activate takes any number of untyped arguments and returns an int, and
 * ReturnSelf gives the object back.
 */
using System;

namespace Zaltarex.Collections
{
    public interface IPoolable
    {
        int Activate(params System.Object[] activateParams);
        void ReturnSelf();
    }
}
