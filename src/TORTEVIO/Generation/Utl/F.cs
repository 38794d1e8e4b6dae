/*
 * Text helpers for writing generated code. ReplaceAutoGenRegion splices a marked "auto generate"
 * region into a source text inside a named class, replacing the region if it already exists.
 * KindFunction expands a list of template lines into nested Scoup scopes. KindFunction and
 * SilbingKindFunction share a cursor passed by ref, so the lines are walked once while the
 * recursion follows the brace depth.
 */
#region auto generate : 20150514_041708 : GoSnakeAi.Monsters
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using TORTEVIO;
using TORTEVIO.Gen.T;
using TORTEVIO.Colors;
using TORTEVIO.Types;
using TORTEVIO.Text;
using TORTEVIO.Generation.T;
using TORTEVIO.Generation.Utl;

namespace TORTEVIO.Generation.Utl
{
    public static class F
    {
        /// <summary>
        /// The label follows a fixed prefix; ReplaceAutoGenRegion also scans for that prefix when
        /// ordering regions.
        /// </summary>
        public static string StartRegionText(string region)
        {
            string startRegionText = "#region auto generate : " + region;
            return startRegionText;
        }

        public static string EndRegionText(string region)
        {
            string endRegionText = "#endregion // auto generate : " + region;
            return endRegionText;
        }

        /// <summary>
        /// Returns the new text rather than editing a file, and any error carries path in
        /// CodeGeneratorException.File. The region is searched for only after the first occurrence
        /// of "class " plus the class name.
        /// </summary>
        public static string ReplaceAutoGenRegion(string oriText, string className, string region, string replaceText, string path)
        {
            var classMathchText = "class " + className;
            int classIndex = oriText.IndexOf(classMathchText);
            if (classIndex == -1)
            {
                var message = string.Format("\"{0}\"가 존재하지 않는다.", classMathchText);
                throw new CodeGeneratorException(message){File = path};
            }

            var startText = StartRegionText(region);
            int startIndex = oriText.IndexOf(startText, classIndex);

            var endText = EndRegionText(region);

            // No such region yet, so a new one is inserted. It goes after the class's
            // opening-brace line, or among the existing regions, which are kept in ascending order
            // of their start lines.
            if (startIndex == -1)
            {
                // This search starts at the class, so regions from earlier classes take no part
                // in the ordering.
                int prevRegionIndex = oriText.IndexOf("#region auto generate : ", classIndex);
                int injectIndex = 0;
                if (prevRegionIndex == -1)
                {
                    // No regions follow the class, so the new one goes on the line after the first
                    // '{' that follows the class name.
                    injectIndex = oriText.IndexOf('{', classIndex);
                    if (injectIndex == -1)
                    {
                        var message = string.Format("\"{0}\"는 컴파일 오류가 존재한다.", classMathchText);
                        throw new CodeGeneratorException(message){File = path};
                    }
                }
                else
                {
                    while (true)
                    {
                        int nextLineIndex = oriText.IndexOf('\n', prevRegionIndex);
                        var line = oriText.Substring(prevRegionIndex, nextLineIndex - prevRegionIndex);

                        // Example: a new region A meets an existing region B. A's marker compares
                        // lower, so the insert point becomes the newline that ends the line before
                        // B's marker.
                        if (string.Compare(startText.Trim(), line.Trim()) < 0)
                        {
                            injectIndex = oriText.LastIndexOf('\n', prevRegionIndex);
                            break;
                        }
                        else
                        {
                            // Otherwise, move past this region's end marker. Matching the
                            // empty-label prefix finds the end of whichever region comes next.
                            injectIndex = oriText.IndexOf(F.EndRegionText(""), prevRegionIndex);

                            prevRegionIndex = oriText.IndexOf("#region auto generate : ", injectIndex);
                            if (prevRegionIndex == -1)
                            {
                                // All regions have been passed, so injectIndex stays on the last
                                // end marker and the new region goes after that line.
                                break;
                            }
                        }
                    }
                }

                // Moves to the end of the chosen line. When injectIndex already sits on a newline,
                // that position is kept, so inserting at +1 starts a fresh line.
                injectIndex = oriText.IndexOf('\n', injectIndex);
                if (injectIndex == -1)
                {
                    var message = string.Format("\"{0}\"는 컴파일 오류가 존재한다.", classMathchText);
                    throw new CodeGeneratorException(message){File = path};
                }
                // "\r\n" is appended so that the text which followed the insertion point starts on
                // its own line.
                oriText = oriText.Insert(injectIndex + 1, replaceText + "\r\n");
            }
            else
            {
                int endIndex = oriText.IndexOf(endText, startIndex);
                if (endIndex == -1)
                {
                    var message = string.Format("\"{0}\"과 매치 되는 {1}이 없다", startText, endText);
                    throw new CodeGeneratorException(message){File = path};
                }
                // Backs up to the start of the marker's line (0 if it is the first line) so the
                // line's leading indentation is replaced too.
                startIndex = oriText.LastIndexOf('\n', startIndex) + 1;

                // The span ends just after the end-marker text, so anything after it on that line,
                // such as the line break, is kept. replaceText needs its own markers; otherwise
                // the next run will not find this region and will insert a new one.
                var matchText = oriText.Substring(startIndex, endIndex + endText.Length - startIndex);
                // Only this occurrence is swapped.
                oriText = oriText.Remove(startIndex, matchText.Length).Insert(startIndex, replaceText);
            }
            return oriText;
        }

        /// <summary>
        /// Emits one block level of template lines into scope, advancing the shared cursor as it
        /// goes. It returns the trimmed header of the first line that is followed by "{", leaving
        /// the cursor on that brace. It returns an empty string when a line followed by "}" ends
        /// the block or the lines run out.
        /// </summary>
        static string SilbingKindFunction(Scoup scope, List<string> functions, ref int focusFunctionIndex, List<string> enums, int focusEnumIndex = -1)
        {
            var childFunction = string.Empty;
            Func<int, string> fFunction = line =>
                {
                    var functionText = functions[line].Trim();
                    // %v% is replaced with the current enum value only when an enum index is
                    // given; the default of -1 leaves lines untouched.
                    if (focusEnumIndex >= 0 && focusEnumIndex <= enums.Count)
                    {
                        functionText = functionText.Replace("%v%", enums[focusEnumIndex]);
                    }
                    return functionText;
                };

            while (true)
            {
                // The final line is handled on its own because there is no following line to peek
                // at; a bare brace there is dropped.
                if (functions.Count > 0 && focusFunctionIndex == functions.Count - 1)
                {
                    var function = fFunction(focusFunctionIndex);
                    if (function != "{" && function != "}")
                    {
                        scope.Add(function);
                    }
                    focusFunctionIndex++;
                    return string.Empty;
                }

                if (focusFunctionIndex + 1 >= functions.Count)
                {
                    return string.Empty;
                }

                var front = fFunction(focusFunctionIndex);
                if (front == "{" || front == "}")
                {
                    focusFunctionIndex++;
                    continue;
                }

                // A line wrapped in [@ ... @] is rendered once per enum value, each pass with its
                // own index for %v%. All passes write into one buffer, and its trimmed text
                // becomes this line.
                if (front.IndexOf("[@") == 0)
                {
                    var refrontBuilder = new StringBuilder();
                    var tempList = new List<string>();
                    tempList.Add(functions[focusFunctionIndex].Replace("[@", string.Empty).Replace("@]", string.Empty));
                    for (int k = 0; k < enums.Count; k++)
                    {
                        using (var tempScope = Scoup.New(refrontBuilder, scope.Deepest.Indent, 0).Init(null))
                        {
                            int tempIndex = 0;
                            KindFunction(tempScope, tempList, ref tempIndex, enums, k);
                        }
                    }
                    front = refrontBuilder.ToString().Trim();
                }

                var back = fFunction(focusFunctionIndex + 1);
                focusFunctionIndex++;

                // Peeking one line ahead decides the line's role. A following "{" makes it a block
                // header for the caller to open. A following "}" means it is emitted and the block
                // ends.
                if (back == "{")
                {
                    childFunction = front;
                    break;
                }
                else
                {
                    scope.Add(front);

                    if (back == "}")
                    {
                        return string.Empty;
                    }
                }

            }
            return childFunction;
        }

        /// <summary>
        /// Recursive driver. It emits sibling lines; when a header is returned, it opens a nested
        /// Scoup under the deepest current scope and recurses for the block's body. After the using
        /// ends, it continues with the lines after the block. Example: the lines "if (x)", "{",
        /// "a();", "}", "b();" put a() inside the if scope and b() after it.
        /// </summary>
        public static void KindFunction(Scoup scope, List<string> functions, ref int focusFunctionIndex, List<string> enums, int focusEnumIndex = -1)
        {
            var childFunction = SilbingKindFunction(scope, functions, ref focusFunctionIndex, enums, focusEnumIndex);
            if (string.IsNullOrEmpty(childFunction))
            {
                return;
            }

            using (Scoup.New(scope.Deepest).Init(childFunction))
            {
                KindFunction(scope, functions, ref focusFunctionIndex, enums, focusEnumIndex);
            }
            SilbingKindFunction(scope, functions, ref focusFunctionIndex, enums, focusEnumIndex);
        }
    }
}
#endregion // auto generate : 20150514_041708 : GoSnakeAi.Monsters
