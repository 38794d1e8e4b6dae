/*
 * Builds one name for a GameObject from every name on its transform path.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using TORTEVIO.Hash;

namespace TORTEVIO.Text.Unity
{
    public class Act
    {
        public Act(){}

        /// <summary>
        /// Walks from go up to the root, prepending each name with no separator. A root named
        /// Canvas with a child Panel and a grandchild Ok yields CanvasPanelOk. go must not be null.
        /// </summary>
        public static string NameWithParent( GameObject go )
        {
            StringBuilder full = new StringBuilder();
            GameObject cur = go;
            while (true)
            {                
                full.Insert(0, cur.name);

                if (cur.transform.parent == null) break;
                else cur = cur.transform.parent.gameObject;                
            }
            
            return full.ToString();
        }
    }
}
