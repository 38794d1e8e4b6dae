/*
 * An attribute holding a CanEditAtUnityEditor flag, a name and a comment. All three are set
 * through its single constructor.
 */
using System;
using TORTEVIO.Generation.T;

namespace VVAttr
{
    public class MemberValue : System.Attribute
    {
        public bool CanEditAtUnityEditor;
        public string Name;
        public string Comment;

        public MemberValue(bool canEditAtUnityEditor, string name, string comment)
        {
            CanEditAtUnityEditor = canEditAtUnityEditor;
            Name = name;
            Comment = comment;
        }
    }
}
