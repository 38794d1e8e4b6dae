/*
 * Describes a tag and whether its child content can be read, and collects such entries in
 * TagHelpers, whose List starts empty.
 */
using System.Collections.Generic;

namespace TORTEVIO.Generation.T
{
    public sealed class TagHelper
    {
        public TagHelper()
        {

        }

        public string Tag { get; set; }
        public bool CanGetChildContent { get; set; }
    }

    public sealed class TagHelpers
    {
        public TagHelpers()
        {
            List = new List<TagHelper>();
        }

        public List<TagHelper> List { get; set; }
    }
}
