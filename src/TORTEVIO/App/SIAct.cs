/*
 * Exposes four static calls that each hand off to a protected abstract Inner method on one lazily
 * created instance, so the concrete subclass supplies the manager-type check, type mapping,
 * assembly lookup and implementation lookup while callers never hold an instance.
 */
using System.Reflection;
using UnityEngine;

namespace TORTEVIO.App {
	/// <summary>
	/// A static facade. Every public method forwards to one App.Act instance.
	/// </summary>
	public abstract class SIAct : SIAct_AutoGen {
		private static SIAct _instance;
		protected abstract bool IsSIMgrTypeInner(System.Type type);
		protected abstract System.Type	 SIMgrTypeToMgrTypeInner		(System.Type type);
		protected abstract System.Reflection.Assembly FindAssemblyInner	(TORTEVIO.App.K.Assembly assembly);
		protected abstract object FindSIImplInstance					<Ty>();

		private static SIAct Instance { 
            get {
				// Built on first use by any of the four calls and never reset here, so all later
				// calls share it.
				if(_instance == null) {
					_instance = new Act();
				}
				return _instance;
			} 
		}

		public static			bool IsSIMgrType(System.Type type) {
			return Instance.IsSIMgrTypeInner(type);
		}
			
		public static System.Type SIMgrTypeToMgrType(System.Type type) {
			return Instance.SIMgrTypeToMgrTypeInner(type);
		}
			
		public static System.Reflection.Assembly FindAssembly(TORTEVIO.App.K.Assembly assembly) {
			return Instance.FindAssemblyInner(assembly);
		}
			
		public static object FindSIImpl<Ty>() {
			return Instance.FindSIImplInstance<Ty>();
		}
	}

    public abstract class SIAct_AutoGen {
	}
}
