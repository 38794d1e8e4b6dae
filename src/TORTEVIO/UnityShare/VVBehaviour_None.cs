/*
 * Abstract bases that turn Unity lifecycle messages into abstract VV_ hooks, one class per set of
 * Awake, Start, Update, LateUpdate, FixedUpdate and OnGUI named by its suffix letters. Every
 * message body opens a Client.T.Scope with the matching ScopeKind and the object's name, and
 * disposes it when the hook returns or throws. All classes except VVBehaviour_A_S_U_G derive from
 * IVVBehaviourTemplete<T> and share its static Instance. Only VVBehaviour_None calls AwakeInit.
 */
using UnityEngine;
using System.Collections;
using TORTEVIO.Client;
using System.Collections.Generic;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UnityShare
{
    /// <summary>
    /// Awake runs AwakeInit inside the scope. A second copy destroys its own GameObject at once,
    /// while the first is kept across scene loads and becomes Instance.
    /// </summary>
    public abstract class VVBehaviour_None<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        void Awake()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Awake, gameObject.name))
            {
                AwakeInit();
            }
        }
    }
    /// <summary>
    /// Awake only; AwakeInit is not called here, so singleton setup is left to VV_Awake or the
    /// Instance getter.
    /// </summary>
    public abstract class VVBehaviour_A<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Awake();

        void Awake()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Awake, gameObject.name))
            {
                VV_Awake();
            }
        }
    }
    /// <summary>
    /// Start only, wrapped in a Unity_Start scope.
    /// </summary>
    public abstract class VVBehaviour_S<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Start();

        void Start()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Start, gameObject.name))
            {
                VV_Start();
            }
        }
    }
    /// <summary>
    /// Start is a coroutine here, and because the using block sits in an iterator, the scope stays
    /// open across frames until the nested VV_Start enumerator finishes.
    /// </summary>
    public abstract class VVBehaviour_SC<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract IEnumerator VV_Start();

        IEnumerator Start()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Start, gameObject.name))
            {
                yield return VV_Start();
            }
        }
    }
    /// <summary>
    /// Awake and Update; the Update scope is created and disposed every frame.
    /// </summary>
    public abstract class VVBehaviour_A_U<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Awake();
        protected abstract void VV_Update();

        void Awake()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Awake, gameObject.name))
            {
                VV_Awake();
            }
        }
        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
    }
    /// <summary>
    /// Start and Update hooks, each in its own scope.
    /// </summary>
    public abstract class VVBehaviour_S_U<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Start();
        protected abstract void VV_Update();

        void Start()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Start, gameObject.name))
            {
                VV_Start();
            }
        }
        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
    }
    /// <summary>
    /// Adds LateUpdate and FixedUpdate; Unity calls FixedUpdate on the physics step, apart from the
    /// per-frame Update and LateUpdate order.
    /// </summary>
    public abstract class VVBehaviour_A_FU_U_LU<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Awake();
        protected abstract void VV_Update();
        protected abstract void VV_LateUpdate();
        protected abstract void VV_FixedUpdate();

        void Awake()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Awake, gameObject.name))
            {
                VV_Awake();
            }
        }
        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
        void LateUpdate()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_LateUpdate, gameObject.name))
            {
                VV_LateUpdate();
            }
        }
        void FixedUpdate()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_FixedUpdate, gameObject.name))
            {
                VV_FixedUpdate();
            }
        }
    }
    /// <summary>
    /// Awake, Update and LateUpdate; within a frame Unity runs every Update before any LateUpdate.
    /// </summary>
    public abstract class VVBehaviour_A_U_LU<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Awake();
        protected abstract void VV_Update();
        protected abstract void VV_LateUpdate();

        void Awake()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Awake, gameObject.name))
            {
                VV_Awake();
            }
        }
        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
        void LateUpdate()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_LateUpdate, gameObject.name))
            {
                VV_LateUpdate();
            }
        }
    }
    /// <summary>
    /// Update only, with a fresh scope each frame.
    /// </summary>
    public abstract class VVBehaviour_U<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Update();

        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
    }
    /// <summary>
    /// Update and LateUpdate, with no Awake or Start hooks.
    /// </summary>
    public abstract class VVBehaviour_U_LU<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Update();
        protected abstract void VV_LateUpdate();

        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
        void LateUpdate()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_LateUpdate, gameObject.name))
            {
                VV_LateUpdate();
            }
        }
    }
    /// <summary>
    /// Adds OnGUI, which Unity may call several times per frame, once per GUI event, and each call
    /// opens a new scope.
    /// </summary>
    public abstract class VVBehaviour_S_U_G<T> : IVVBehaviourTemplete<T> where T : IVVBehaviour
    {
        protected abstract void VV_Start();
        protected abstract void VV_Update();
        protected abstract void VV_OnGUI();

        void Start()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Start, gameObject.name))
            {
                VV_Start();
            }
        }
        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
        void OnGUI()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_OnGUI, gameObject.name))
            {
                VV_OnGUI();
            }
        }
    }
    /// <summary>
    /// Derives straight from IVVBehaviour, so it has no Instance or AwakeInit, and no member uses
    /// T.
    /// </summary>
    public abstract class VVBehaviour_A_S_U_G<T> : IVVBehaviour
    {
        protected abstract void VV_Awake();
        protected abstract void VV_Start();
        protected abstract void VV_Update();
        protected abstract void VV_OnGUI();

        void Awake()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Awake, gameObject.name))
            {
                VV_Awake();
            }
        }
        void Start()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Start, gameObject.name))
            {
                VV_Start();
            }
        }
        void Update()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_Update, gameObject.name))
            {
                VV_Update();
            }
        }
        void OnGUI()
        {
            using (var scope = new Client.T.Scope(Client.K.ScopeKind.Unity_OnGUI, gameObject.name))
            {
                VV_OnGUI();
            }
        }
    }
}
