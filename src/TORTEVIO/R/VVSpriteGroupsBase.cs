/*
 * Defines the abstract shape of a sprite group: a category count, per-category property counts and
 * types, and a locality flag. Crew implements it as an empty, non-local group.
 */
using System;

namespace TORTEVIO.R
{
    public abstract class ISpriteAtals
    {
        protected ISpriteAtals()
        {
        }

        public abstract int MaxCategory { get; }
        public abstract int MaxProperty(int categoryIndex, bool withHideProperty);
        public abstract Type PropertyType(int categoryIndex, int propertyType, bool withHideProperty);
        public abstract bool IsLocal { get; }
    }


    public sealed class Crew : ISpriteAtals
    {
        public Crew()
        {
        }

        public override bool IsLocal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Zero categories means no categoryIndex is valid, so callers should check MaxCategory
        /// before calling MaxProperty or PropertyType.
        /// </summary>
        public override int MaxCategory
        {
            get
            {
                return 0;
            }
        }

        public override int MaxProperty(int categoryIndex, bool withHideProperty)
        {
            return 0;
        }

        /// <summary>
        /// Returns null for every input, consistent with zero categories.
        /// </summary>
        public override Type PropertyType(int categoryIndex, int propertyType, bool withHideProperty)
        {
            return null;
        }
    }
}
