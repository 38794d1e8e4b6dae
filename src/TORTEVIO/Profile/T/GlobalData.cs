/*
 * Holds a list of Info records that is created in the constructor and grown by AddInfo.
 */
using System.Collections.Generic;
using TORTEVIO.Profile;

namespace TORTEVIO.Profile.T
{
    public sealed class GlobalData
    {
        /// <summary>
        /// The setter is private, but the list itself is exposed, so callers can still change its
        /// contents.
        /// </summary>
        public List<Info> Infos { get; private set; }

        public GlobalData()
        {
            Infos = new List<Info>();
        }

        /// <summary>
        /// Appends without checking for null or duplicate records.
        /// </summary>
        public void AddInfo(Info item )
        {
            Infos.Add(item);
        }
    }
}
