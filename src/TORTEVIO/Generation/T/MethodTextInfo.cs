/*
 * Turns a reflected method into the text pieces for generating code about it. These are the return
 * type, parameter lists with and without types, and a System.Action or System.Func delegate name
 * paired with a DefaultAction or DefaultFunc form. All text is built once in the constructor, and
 * IsMatch compares two descriptions by that text.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using TORTEVIO.Colors;
using TORTEVIO.IO;
using TORTEVIO.Reflection.T;
using TORTEVIO.Text;

namespace TORTEVIO.Generation.T
{
    public sealed class MethodTextInfo
    {
        public string DelegateType;
        public string DefaultDelegateType;
        public string MethodName;
        public string Comment;
        public string ReturnText;
        public string ParametersTextWithType;
        public string ParametersTextWithoutType;
        public string ParametersTextType;
        public MethodInfo MethodInfo;

        public MethodTextInfo(MethodInfo methodInfo, string comment)
        {
            MethodInfo = methodInfo;
            Comment = comment;
            MethodName = methodInfo.Name;
            // The return type goes through GetTypeText, which writes generics in C# syntax;
            // parameter types below use Type.FullName.
            ReturnText = methodInfo.ReturnType == typeof(void) ? "void" : GetTypeText(methodInfo.ReturnType);
            ParameterInfo[] parameters = methodInfo.GetParameters();
            // With no parameters, the three parameter texts stay null, which the IsNullOrEmpty
            // checks below treat as empty.
            if(parameters != null && parameters.Length > 0)
            {
                ParametersTextWithType = string.Empty;
                ParametersTextWithoutType = string.Empty;
                ParametersTextType = string.Empty;
                for (int i = 0; i < parameters.Length; i++)
                {
                    bool isEnd = i == parameters.Length - 1;
                    ParameterInfo param = parameters[i];
                    ParametersTextWithType += param.ParameterType.FullName + " " + param.Name;
                    ParametersTextWithoutType += param.Name;
                    ParametersTextType += param.ParameterType.FullName;
                    if(!isEnd)
                    {
                        ParametersTextWithType += ", ";
                        ParametersTextWithoutType += ", ";
                        ParametersTextType += ", ";
                    }
                }
            }

            // For int Add(int a, string b), ParametersTextType is "System.Int32, System.String",
            // so DelegateType is "System.Func<System.Int32, System.String, System.Int32>" and
            // DefaultDelegateType is DefaultFunc with the same arguments. A void method without
            // parameters gives System.Action and DefaultAction.
            if(typeof(void) == methodInfo.ReturnType)
            {
                if(string.IsNullOrEmpty(ParametersTextType))
                {
                    DelegateType = "System.Action";
                }
                else
                {
                    DelegateType = string.Format("System.Action<{0}>", ParametersTextType);
                }

                DefaultDelegateType = DelegateType.Replace("System.Action", "DefaultAction");
            }
            else
            {
                if(string.IsNullOrEmpty(ParametersTextType))
                {
                    DelegateType = string.Format("System.Func<{0}>", ReturnText);
                }
                else
                {
                    DelegateType = string.Format("System.Func<{0}, {1}>", ParametersTextType, ReturnText);
                }

                DefaultDelegateType = DelegateType.Replace("System.Func", "DefaultFunc");
            }
        }

        /// <summary>
        /// Compares the delegate type, name, comment, return text and typed parameter text;
        /// MethodInfo and the other text fields take no part.
        /// </summary>
        public bool IsMatch(MethodTextInfo compare)
        {
            if (DelegateType != compare.DelegateType ||
                MethodName != compare.MethodName ||
                Comment != compare.Comment ||
                ReturnText != compare.ReturnText ||
                ParametersTextWithType != compare.ParametersTextWithType)
            {
                return false;
            }

            return true;
        }

        private static string GetTypeText(Type type)
        {
            if (type.IsArray)
            {
                // The rank sets the commas, so int[,] gives "System.Int32[,]".
                return GetTypeText(type.GetElementType()) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
            }
            if (type.IsGenericParameter)
            {
                return type.Name;
            }
            // For a nested type, this array also holds the declaring types' arguments, which the
            // overload below splits off.
            Type[] args = type.GetGenericArguments();
            return GetTypeText(type, args, args.Length);
        }

        private static string GetTypeText(Type type, Type[] args, int count)
        {
            // parentCount is how many leading arguments belong to the declaring type. For
            // Outer<int>.Inner<string>, parentCount is 1, so the outer part becomes
            // "Ns.Outer<System.Int32>" and this part "Inner<System.String>", joined by a dot. The
            // backtick arity suffix is cut from each name.
            int parentCount = type.IsNested ? type.DeclaringType.GetGenericArguments().Length : 0;
            string text = type.IsNested ? GetTypeText(type.DeclaringType, args, parentCount) + "." : (string.IsNullOrEmpty(type.Namespace) ? string.Empty : type.Namespace + ".");
            int tick = type.Name.IndexOf('`');
            text += tick < 0 ? type.Name : type.Name.Substring(0, tick);
            if (count > parentCount)
            {
                text += "<" + string.Join(", ", args.Skip(parentCount).Take(count - parentCount).Select(a => GetTypeText(a)).ToArray()) + ">";
            }
            return text;
        }
    }
}
