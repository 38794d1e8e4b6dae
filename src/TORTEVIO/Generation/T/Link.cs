/*
 * Describes a link with a link name, data entries, a name and content, and collects links in
 * Links, whose List starts empty rather than null.
 */
using System.Collections.Generic;


namespace TORTEVIO.Generation.T
{
    public sealed class Link
    {
        public Link()
        {

        }

        public string LinkName { get; set; }
        public string[] Datas { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
    }

    public sealed class Links
    {
        public Links()
        {
            List = new List<Link>();
        }

        public List<Link> List { get; set; }
    }
}
