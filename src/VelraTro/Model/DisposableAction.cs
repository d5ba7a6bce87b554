/*
 * Runs the given action whenever Dispose is called, so a using block can run cleanup. A null
 * action is rejected at construction, and there is no once-only guard, so each call runs it again.
 */
using System;

namespace VelraTro.Model
{
    internal class DisposableAction : IDisposable
    {
        private readonly Action _action;

        public DisposableAction(Action action)
        {
            _action = action ?? throw new ArgumentNullException(nameof(action));
        }

        public void Dispose()
        {
            _action();
        }
    }
}
