/*
 * Declares attributes that mark code for generation. StaticMethodAutoGenerateAttribute carries a
 * comment, HtmlText carries a title and a comment, UIGroupExternCallAutoGen packs up to ten
 * object[] argument sets, and GeneratedUIGroupExternCall carries no data.
 * Reflection.F.GetMethodAttrebute reads the public field named Comment by its string name.
 */
using System;

namespace TORTEVIO.VVAttribute.T
{
    public class StaticMethodAutoGenerateAttribute : System.Attribute
    {
        /// <summary>
        /// Renaming this field makes GetMethodAttrebute return an empty comment for this attribute.
        /// </summary>
        public string Comment;

        public StaticMethodAutoGenerateAttribute(string comment)
        {
            this.Comment = comment;
        }
    }



    public class HtmlText : System.Attribute
    {
        public string Ttile = string.Empty;
        public string Comment = string.Empty;

        public HtmlText(string title, string comment = "")
        {
            Ttile = title;
            Comment = comment;
        }
    }



    public class UIGroupExternCallAutoGen : System.Attribute
    {
        /// <summary>
        /// Each constructor argument becomes one row, in order. [UIGroupExternCallAutoGen(new
        /// object[]{1,"a"})] gives Parameters[0] = {1, "a"}. The parameterless constructor leaves
        /// Parameters null, and there is no overload for more than ten rows.
        /// </summary>
        public object[][] Parameters;

        public UIGroupExternCallAutoGen(){

        }
        public UIGroupExternCallAutoGen(object[] p0)
        {
            this.Parameters = new object[][] { p0 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1)
        {
            this.Parameters = new object[][] { p0, p1 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2)
        {
            this.Parameters = new object[][] { p0, p1, p2 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2, object[] p3)
        {
            this.Parameters = new object[][] { p0, p1, p2, p3 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2, object[] p3, object[] p4)
        {
            this.Parameters = new object[][] { p0, p1, p2, p3, p4 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2, object[] p3, object[] p4, object[] p5)
        {
            this.Parameters = new object[][] { p0, p1, p2, p3, p4, p5 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2, object[] p3, object[] p4, object[] p5, object[] p6)
        {
            this.Parameters = new object[][] { p0, p1, p2, p3, p4, p5, p6 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2, object[] p3, object[] p4, object[] p5, object[] p6, object[] p7)
        {
            this.Parameters = new object[][] { p0, p1, p2, p3, p4, p5, p6, p7 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2, object[] p3, object[] p4, object[] p5, object[] p6, object[] p7, object[] p8)
        {
            this.Parameters = new object[][] { p0, p1, p2, p3, p4, p5, p6, p7, p8 };
        }
        public UIGroupExternCallAutoGen(object[] p0, object[] p1, object[] p2, object[] p3, object[] p4, object[] p5, object[] p6, object[] p7, object[] p8, object[] p9)
        {
            this.Parameters = new object[][] { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9 };
        }
    }


    /// <summary>
    /// It has no members, so only its presence on a target can be detected.
    /// </summary>
    public class GeneratedUIGroupExternCall: System.Attribute
    {
       
    }




}
