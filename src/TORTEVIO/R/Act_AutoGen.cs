/*
 * Empty abstract base of Act; its protected constructor limits construction to subclasses.
 */
using UnityEngine;
namespace TORTEVIO.R {
    public abstract class Act_AutoGen {
        protected Act_AutoGen() { }

    }
}
