/*
 * Formats the open Scope stack as text, one line per scope, for logging.
 */
namespace TORTEVIO.Client
{
    using System.Linq;
    using System.Text;
    using TORTEVIO.Game;
    using TORTEVIO.UnityShare;

    public static class Act
    {
        /// <summary>
        /// 로그 출력
        /// </summary>
        public static string StackText
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // Stack.ToArray lists the most recently opened scope first, so that scope gets two
                // dashes and each older scope two more: an inner scope inside an outer one gives
                // "\n--innerData(innerKind)\n----outerData(outerKind)".
                var scopes = T.Scope.NormalStack.ToArray();
                var count = T.Scope.NormalStack.Count;

                for (int i = 0; i < scopes.Length; ++i)
                {
                    sb.Append("\n");

                    sb.Append('-', (i + 1) * 2);// 들여쓰기
                    sb.AppendFormat("{0}({1})", scopes[i].Data, scopes[i].Kind.ToString());
                }

                return sb.ToString();
            }
        }
    }
}
