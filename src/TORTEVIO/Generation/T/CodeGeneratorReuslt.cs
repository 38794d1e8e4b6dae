/*
 * Bundles output text as plain fields: kinds, kind functions, types, extra types, namespace and
 * static tag helpers, plus tag helper and link lists, a builder for dynamic tag helper text and
 * link name-content pairs. Every field is null until assigned.
 */
using System.Collections.Generic;
using System.Text;
using TORTEVIO.Colors;
using TORTEVIO.IO;
using TORTEVIO.Json;
using TORTEVIO.Reflection;
using TORTEVIO.Text;

namespace TORTEVIO.Generation.T
{
    public sealed class CodeGeneratorReuslt
    {
        public string GeneratedKinds;
        public string GeneratedKindsFunction;
        public string GeneratedTypes;
        public string GeneratedExtraTypes;
        public string NamespaceText;
        public TagHelpers Tags;
        public Links Links;
        public string StaticTagHelpers;
        public StringBuilder DyamicTagHelpers;
        public List<F.NameContent> LinksCodeNameContents;

        public CodeGeneratorReuslt()
        {
        }
    }
}
