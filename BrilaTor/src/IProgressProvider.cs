/*
 * Contract for handing over an observer that receives unsigned progress values.
 */
using System;

namespace BrilaTor
{
    public interface IProgressProvider
    {
       void Receive(IProgress<uint> progressObserver);
    }
}
