/*
 * Hands out sprite atlases by group index through one static control. The abstract base sizes
 * SpriteAtlases from MaxSpriteGroups while it is being constructed. On the first read of
 * SpriteAtalsControl, the base finds the concrete subclass by reflection. The partial
 * SpriteAtalsControl supplies the slot count and builds atlases on demand.
 */
using System;
using TORTEVIO.SpriteAtlas.T;
using UnityEngine;
using TORTEVIO.R.K;

namespace TORTEVIO.R
{
    public abstract class ISpriteGroupsControl : MonoBehaviour
    {
        public static ISpriteGroupsControl _spriteAtalsControl;
        public ISpriteAtlas[] SpriteAtlases;

        public ISpriteGroupsControl()
        {
            // MaxSpriteGroups runs inside the base constructor, before any subclass constructor
            // body, so overrides must not depend on subclass fields.
            SpriteAtlases = new ISpriteAtlas[MaxSpriteGroups()];
        }

        public static ISpriteGroupsControl SpriteAtalsControl
        {
            get
            {
                // ReferenceEquals checks the plain reference and skips UnityEngine.Object's
                // overloaded null comparison.
                if (ReferenceEquals(_spriteAtalsControl, null)) 
                {
                    // Looks for a type named SpriteAtalsControl in the same namespace.
                    // Type.GetType without an assembly name searches only the calling assembly and
                    // mscorlib.
                    Type _SpriteAtalsControlType = Type.GetType(typeof(ISpriteGroupsControl).FullName.Replace("ISpriteGroupsControl", "SpriteAtalsControl"));
                    // The result is cached in the static field. If the type lookup returns null,
                    // CreateInstance throws.
                    _spriteAtalsControl = (ISpriteGroupsControl)Activator.CreateInstance(_SpriteAtalsControlType);
                }
                return _spriteAtalsControl;
            }
        }


        public abstract int MaxSpriteGroups();
        public abstract ISpriteAtlas GetSpriteAtlas(int spriteAtlasIndex);
    }


    public partial class SpriteAtalsControl : ISpriteGroupsControl
    {
        public SpriteAtalsControl() : base()
        {
        }

        /// <summary>
        /// One atlas slot per SpriteGroups index, None included.
        /// </summary>
        public override int MaxSpriteGroups()
        {
            return (int)SpriteGroups.End;
        }

        /// <summary>
        /// A filled slot is returned as is. For an empty slot, index 1 yields a new Common and any
        /// other index yields null. The new atlas is not stored, so each call for an empty slot
        /// creates another one. An index outside the array throws.
        /// </summary>
        public override ISpriteAtlas GetSpriteAtlas(int spriteAtlasIndex)
        {
            if (SpriteAtlases[spriteAtlasIndex] != null)
                return SpriteAtlases[spriteAtlasIndex];

            switch(spriteAtlasIndex)
            {
                case 1: return new Common();
            }
            return null;
        }
    }
}
