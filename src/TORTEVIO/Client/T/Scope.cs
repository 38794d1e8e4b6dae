/*
 * Tracks nested call scopes on one static stack: constructing a Scope pushes it with its kind and
 * data, and Dispose pops it, so using blocks keep the stack in step with the nesting.
 */
namespace TORTEVIO.Client.T
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    // Dispose 방식으로 호출 Scope를 만든다.
    public sealed class Scope : IDisposable
    {
        public Client.K.ScopeKind Kind { get; set; }

        public object Data;

        public Scope(TORTEVIO.Client.K.ScopeKind kind, object data)
        {
            this.Kind = kind;
            this.Data = data;

            NormalStack.Push(this);
        }

        /// <summary>
        /// Pops the top entry whichever Scope it is called on, so scopes must be disposed in
        /// reverse order of creation, and each only once.
        /// </summary>
        public void Dispose()
        {
            NormalStack.Pop();
        }

        public static Stack<Scope> NormalStack = new Stack<Scope>();
    }
}
