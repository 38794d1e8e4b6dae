/*
 * Holds output file paths for each generated category, each with a second path variant, plus
 * per-category path lists. The path strings start null.
 */
using System.Collections.Generic;

namespace TORTEVIO.Generation.T
{
    public sealed class FilePaths
    {
        public string ExtraTypesPath;
        public string ExtraTypesPath2;
        public string KindsFunctionPath;
        public string KindsFunctionPath2;
        public string KindsPath;
        public string KindsPath2;
        public string TypesPath;
        public string TypesPath2;
        public string StaticTagHelpersPath;
        public string StaticTagHelpersPath2;

        /// <summary>
        /// Initialized inline, so these lists are not null after construction unless reassigned.
        /// </summary>
        public List<string> MustNotExistExtraTypesPaths = new List<string>();
        public List<string> MustNotExistKindsFunctionPath = new List<string>();
        public List<string> MustNotExistKindsPath = new List<string>();
        public List<string> MustNotExistTypesPath = new List<string>();
        public List<string> MustNotExistStaticTagHelpersPath = new List<string>();

        public FilePaths()
        {

        }
    }
}
