/*
 * Builds indented C# source text in a shared StringBuilder through nested scopes. On open, each
 * scope can write a header, a brace, an #if and a #region, and Dispose closes them in reverse.
 * Every write goes to Root.Deepest, the innermost open scope, and indentation comes from that
 * scope's Indent, so the root's Deepest pointer is the state the whole chain shares. A child made
 * by New(parent) becomes Deepest at once, and Dispose hands Deepest back to Parent, so scopes must
 * be disposed innermost first. Call InitDefine, InitRegion and InitIsAddBrace before Init or
 * InitFormat, because Init reads those settings when it writes the opening lines.
 */
using System;
using System.Text;

namespace TORTEVIO.Gen.T {
    public sealed class Scoup : IDisposable {
        /// <summary>
        /// Top scope of the chain; writes only go through its Deepest field.
        /// </summary>
        public Scoup Root;

        public Scoup Parent;

        /// <summary>
        /// Meaningful on the root only: the scope that currently receives output and supplies the
        /// indent.
        /// </summary>
        public Scoup Deepest;

        public StringBuilder Buffer;

        public int Indent;

        /// <summary>
        /// Number of line breaks Dispose appends after closing; when a brace was written, the first
        /// of them ends the brace line.
        /// </summary>
        public int LastLineBreak;

        // InnerAtScope == true: { - #endif - #endreigon - }, InnerAtScope == false: #startegion - #ifdef - { - } - #endif - #endreigon
        public string Define;
        public string Region;

        public string InitText;
        public bool IsAddBrace = true;
        public bool InnerAtScope = false;

        /// <summary>
        /// Static, so the indent style applies to every scope at once.
        /// </summary>
        public static bool IsUseSpaceindent = true;
        public static int SpaceLength = 2;

        /// <summary>
        /// Extra indent for #region lines: 1 when Init got a null header, so the region lines up
        /// with content one level in.
        /// </summary>
        public int RegionAddIndet = 0;
        /// <summary>
        /// With RegionMaxLoopCount above zero, the region opens only on iteration 0 and closes only
        /// on iteration RegionMaxLoopCount - 1; e.g. with 3, scopes 0, 1 and 2 share one #region
        /// block.
        /// </summary>
        public int RegionCurrentLoopCount = 0;
        public int RegionMaxLoopCount = 0;

        public Scoup() { }

        /// <summary>
        /// Writes the header line and the opening brace right away. InitText keeps the header, so
        /// Dispose adds the closing brace for this one.
        /// </summary>
        public Scoup(StringBuilder buffer, string text, int indent, int lastLineBreak) {
            Root = this;
            Parent = this;
            Deepest = this;
            Deepest.Buffer = buffer;
            this.Indent = indent;
            this.LastLineBreak = lastLineBreak;
            InitText = text;

            AddIndent(0);
            Root.Deepest.Buffer.Append(text + "\r\n");
            AddIndent(0);
            Root.Deepest.Buffer.Append("{\r\n");
        }
        public Scoup InitDefine(bool innerAtScope, string define) {
            // define이 null이여도 region 작업을 해야된다.
            if (define == null) { return this; }
            InnerAtScope = innerAtScope;
            Define = define;
            return this;
        }
        public Scoup InitRegion(string region, int currentLoopCount = 0, int maxLoopCount = 0) {
            Region = region;
            RegionCurrentLoopCount = currentLoopCount;
            RegionMaxLoopCount = maxLoopCount;
            return this;
        }
        #region Operater
        /// <summary>
        /// Root scope without a header: nothing is written until Init or Add, and it is its own
        /// Parent, so Dispose leaves Deepest on itself.
        /// </summary>
        public static Scoup New(StringBuilder buffer, int indent, int lastLineBreak) {
            Scoup output = new Scoup()
            {
                Buffer = buffer,
                Indent = indent,
                LastLineBreak = lastLineBreak,
            };
            output.Deepest = output;
            output.Parent = output;
            output.Root = output;
            return output;
        }

        /// <summary>
        /// Child one indent level in; making it Root.Deepest redirects all following writes until
        /// its Dispose.
        /// </summary>
        public static Scoup New(Scoup parent) {
            var current = new Scoup() {
                Buffer = parent.Buffer,
                Indent = parent.Indent + 1,
                LastLineBreak = 1
            };
            current.Parent = parent;
            current.Root = parent.Root;
            current.Root.Deepest = current;
            return current;
        }
        public Scoup InitFormat(string text, params object[] args) {
            string target = string.Format(text, args);
            return Init(target);
        }

        /// <summary>
        /// Add Start Region Code.
        /// </summary>
        /// <returns></returns>
        private bool CanAddStartRetion() {
            if (string.IsNullOrEmpty(this.Region)) {
                return false;
            }
            if (RegionMaxLoopCount > 0 && RegionCurrentLoopCount != 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Add End Region Code.
        /// </summary>
        /// <returns></returns>
        private bool CanAddEndRetion() {
            // With RegionMaxLoopCount 0 every scope with a region closes it; otherwise only the
            // last iteration does.
            if (string.IsNullOrEmpty(this.Region)) {
                return false;
            }
            if (RegionMaxLoopCount > 0 && RegionCurrentLoopCount != RegionMaxLoopCount - 1) {
                return false;
            }
            return true;
        }

        public Scoup InitIsAddBrace(bool isAddBrace) {
            this.IsAddBrace = isAddBrace;
            return this;
        }

        public Scoup Init(string text) {
            InitText = text;
            RegionAddIndet = text == null ? 1 : 0;
            // outter
            if (!InnerAtScope) {
                // In outer mode the directives wrap the header and braces, so they are written
                // before the header.
                if (CanAddStartRetion()) {
                    AddIndent(RegionAddIndet);
                    Root.Deepest.Buffer.Append(TORTEVIO.Generation.Utl.F.StartRegionText(Region) + "\r\n");
                }
                if (!string.IsNullOrEmpty(Define)) {
                    // The #if gets no indent, so it starts at column 0.
                    Root.Deepest.Buffer.Append("#if " + Define + "\r\n");
                }
            }

            // A null text writes neither header nor brace, and Dispose then skips the closing
            // brace as well.
            if (InitText != null) {
                AddIndent(0);
                Root.Deepest.Buffer.Append(text + "\r\n");
                if (IsAddBrace) {
                    AddIndent(0);
                    Root.Deepest.Buffer.Append("{\r\n");
                }
            }
            //inner
            if (InnerAtScope) {
                // In inner mode the directives sit just inside the opening brace.
                if (CanAddStartRetion()) {
                    AddIndent(RegionAddIndet);
                    Root.Deepest.Buffer.Append(TORTEVIO.Generation.Utl.F.StartRegionText(Region) + "\r\n");
                }
                if (!string.IsNullOrEmpty(Define)) {
                    Root.Deepest.Buffer.Append("#if " + Define + "\r\n");
                }
            }
            return this;
        }
        #endregion // Operater

        #region Add
        public string GetCurrentIndex(int addCount) {
            StringBuilder stringBuilder = new StringBuilder();
            if (IsUseSpaceindent == true) {
                // Example: Indent 2, addCount 1 and SpaceLength 2 give 6 spaces; negative totals
                // clamp to none.
                int count = Root.Deepest.Indent + addCount;
                count = System.Math.Max(0, count);
                stringBuilder.Append(' ', count * Scoup.SpaceLength);
            } else {
                int count = Root.Deepest.Indent + addCount;
                count = System.Math.Max(0, count);
                stringBuilder.Append('\t', count);
            }
            return stringBuilder.ToString();
        }

        private void AddIndent(int addCount) {
            // Uses the deepest scope's indent even when called on an outer scope.
            Root.Deepest.Buffer.Append(this.GetCurrentIndex(addCount));
        }
        public void AddFormat(string text, params object[] args) {
            string output = string.Format(text, args);
            Add(output);
        }
        public void Add(string text, bool forceNotAppendIndent = false) {
            // Always one line break per call.
            int lineStepCount = 1;
            bool isAppendIndent = false;
            // Content gets one level more than the scope's Indent, i.e. inside its braces; lines
            // starting with '#' stay at column 0 and empty text gets only the line break.
            if (!string.IsNullOrEmpty(text) && text.Length > 0
                && text[0] != '#') {
                isAppendIndent = true;
            }
            if (string.IsNullOrEmpty(text)) {
                isAppendIndent = false;
            }
            if (forceNotAppendIndent) {
                isAppendIndent = false;
            }
            if (isAppendIndent) {
                AddIndent(1);
            }
            Root.Deepest.Buffer.Append(text);
            for (int i = 0; i < lineStepCount; ++i) {
                Root.Deepest.Buffer.Append("\r\n");
            }
        }
        #endregion // Add

        public void Dispose() {
            // Inner mode closes #endif and #endregion before the brace, mirroring the order Init
            // used.
            if (InnerAtScope && Root.Deepest.Buffer.Length > 0) {
                // isEnd tells whether output already ends a line: if not, a break is added first;
                // if so, one is added after, so the directive lands on its own line.
                bool isEnd = Root.Deepest.Buffer[Root.Deepest.Buffer.Length - 1] == '\n';
                if (!string.IsNullOrEmpty(Define)) {
                    if (!isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                    // The leading break leaves a blank line before the #endif.
                    Root.Deepest.Buffer.Append(string.Format("\r\n#endif // {0}", Define));
                    if (isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                }

                if (CanAddEndRetion()) {
                    if (!isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                    AddIndent(RegionAddIndet);
                    Root.Deepest.Buffer.Append("\r\n" + TORTEVIO.Generation.Utl.F.EndRegionText(Region));
                    if (isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                }
            }
            // Closing brace only when Init wrote a header with a brace; its line break comes from
            // the loop below.
            if (InitText != null && IsAddBrace) {
                AddIndent(0);
                Root.Deepest.Buffer.Append("}");
            }
            if (!InnerAtScope && Root.Deepest.Buffer.Length > 0) {
                // Right after a brace isEnd is false, so the #endif starts on a new line.
                bool isEnd = Root.Deepest.Buffer[Root.Deepest.Buffer.Length - 1] == '\n';
                if (!string.IsNullOrEmpty(Define)) {
                    if (!isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                    Root.Deepest.Buffer.Append(string.Format("#endif // {0}", Define));
                    if (isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                }
                if (CanAddEndRetion()) {
                    if (!isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                    AddIndent(RegionAddIndet);
                    Root.Deepest.Buffer.Append("" + TORTEVIO.Generation.Utl.F.EndRegionText(Region));
                    if (isEnd) {
                        Root.Deepest.Buffer.Append("\r\n");
                    }
                }
            }

            // With a brace the first break ends the '}' line; without one a break is dropped, so
            // LastLineBreak 1 yields "}\r\n" or nothing.
            int startStep = IsAddBrace ? 0 : 1;
            for (int i = startStep; i < LastLineBreak; ++i) {
                Root.Deepest.Buffer.Append("\r\n");
            }
            // Hands output back to the enclosing scope; a root scope points to itself.
            Root.Deepest = Parent;
        }
    }
}
