/*
 * Holds per-class code generation options, with defaults set in the constructor. GetSupportStorage
 * reinterprets the numeric SupportStorage as StorageKind bits.
 */
using Newtonsoft.Json;

namespace TORTEVIO.Generation.T
{
    public sealed class ClassConfigs
    {
        /// <summary>
        /// Members are bit values (0, 1, 2), so a stored 3 sets both ParentOrSingle and Child.
        /// </summary>
        public enum StorageKind
        {
            NoUse = 0,
            ParentOrSingle = 1 << 0,
            Child = 1 << 1,
        }

        public ClassConfigs()
        {
            // Every flag starts false except SupportPacket. Namespace defaults to TORTEVIO, and
            // the other strings start empty rather than null.
            IsSturct = false;
            IsSerializable = false;
            IsOnlyVVUnity = false;
            SupportEvent = false;
            SupportStorage = 0;
            SupportPacket = true;
            SupportAccess = false;
            IsEditorOnlyAccess = false;
            BaseClassName = string.Empty;
            Namespace = "TORTEVIO";
            IsResourceData = false;
            Comment = string.Empty;
            IsTagHelper = false;
            IsLink = false;
            IsEventCodeGenerate = false;
            IsSIClass = false;
            IsInheritSIClass = false;
            SupportClone = false;
            SupportDeepCopy = false;
            SupportJson = false;
            IsPacket = false;
        }

        public string BaseClassName { get; set; }
        public string Namespace { get; set; }
        public string Comment { get; set; }
        public bool IsSturct { get; set; }
        public bool IsSerializable { get; set; }
        public bool IsOnlyVVUnity { get; set; }
        public bool SupportEvent { get; set; }
        public bool SupportPacket { get; set; }
        public bool SupportAccess { get; set; }
        public bool IsEditorOnlyAccess { get; set; }
        public bool IsResourceData { get; set; }
        public bool IsTagHelper { get; set; }
        public bool IsLink { get; set; }
        public bool IsEventCodeGenerate { get; set; }
        public bool IsSIClass { get; set; }
        public bool IsInheritSIClass { get; set; }
        public bool SupportClone { get; set; }
        public bool SupportDeepCopy { get; set; }
        public bool SupportJson { get; set; }
        /// <summary>
        /// Kept as a long rather than a StorageKind; read it through GetSupportStorage.
        /// </summary>
        public long SupportStorage { get; set; }
        public bool IsPacket { get; set; }

        public StorageKind GetSupportStorage()
        {
            // Casts without a range check, so a value such as 4 yields an unnamed StorageKind.
            return (StorageKind)SupportStorage;
        }
    }
}
