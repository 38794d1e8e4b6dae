/*
 * Declares field access in two styles. EnumAccess works with integer indexes and names, and
 * EnumAccess<TValue> adds typed getter and setter pairs keyed by a struct value.
 */
using System;
using TORTEVIO;
using TORTEVIO.Guardian.K;

namespace TORTEVIO.Interface
{
    public interface EnumAccess
    {
        /// <summary>
        /// AccessBegin and AccessEnd give the index range an implementer exposes. GetObjectByIndex
        /// and SetObjectByIndex take an index in that range, and AccessNames returns the matching
        /// names.
        /// </summary>
        int AccessBegin();
        int AccessEnd();
        string[] AccessNames();
        object GetObjectByIndex( int accessIndex );
        void SetObjectByIndex( int accessIndex, object rhs );        
    }
    // value에 K나 G가 시작하는 것을 사용했다는 것은 idsheet에 만들어져 있어야 해당 속성에 대해서 접근할 수 있다는 것이다 
    public interface EnumAccess<TValue> : EnumAccess where TValue : struct
    {
        bool GetBool( TValue accessKind );
        void SetBool( TValue accessKind, bool rhs );

        /// <summary>
        /// Enum values travel as System.Enum, so a caller casts the result back to its concrete
        /// enum type.
        /// </summary>
        Enum GetEnum( TValue accessKind );
        void SetEnum( TValue accessKind, Enum rhs );
        
        float GetFloat( TValue accessKind );
        void SetFloat( TValue accessKind, float rhs );

        int GetInt( TValue accessKind );
        void SetInt( TValue accessKind, int rhs );

        long GetLong( TValue accessKind );
        void SetLong( TValue accessKind, long rhs );

        uint GetUInt( TValue accessKind );
        void SetUInt( TValue accessKind, uint rhs );

        object GetObject( TValue accessKind );
        void SetObject( TValue accessKind, object rhs ); 
    }
} // end of TORTEVIO namespace
