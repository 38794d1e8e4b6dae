/*
 * A tagged value holder. Each Set overload stores the value as object and records its Union kind,
 * so a reader checks UnionKind before casting the value.
 */
using System.Collections.Generic;
using TORTEVIO.K;

namespace TORTEVIO.T
{

    /// <summary>
    /// Base class holding a public string Key. Its constructor is protected, so it can only be
    /// created through derived types.
    /// </summary>
    public abstract class StringKeyOld
    {
        public string Key;
        protected StringKeyOld()
        {

        }
    }



    public sealed class ResourceData: StringKeyOld
    {
        /// <summary>
        /// UnionKind and _object should change together through Set. Writing _object directly
        /// leaves UnionKind describing the old value.
        /// </summary>
        public Union UnionKind;
        public object _object;

        public ResourceData()
        {

        }

        public void Set(bool rhs)
        {
            UnionKind = Union.Bool;
            // Scalar values are boxed into _object.
            _object = rhs;
        }
        public void Set(int rhs)
        {
            UnionKind = Union.Int32;
            _object = rhs;
        }
        public void Set(uint rhs)
        {
            UnionKind = Union.Uint32;
            _object = rhs;
        }
        public void Set(long rhs)
        {
            UnionKind = Union.Int64;
            _object = rhs;
        }
        public void Set(float rhs)
        {
            UnionKind = Union.Float;
            _object = rhs;
        }
        public void Set(double rhs)
        {
            UnionKind = Union.Double;
            _object = rhs;
        }
        public void Set(string rhs)
        {
            // A null string still sets the kind to String.
            UnionKind = Union.String;
            _object = rhs;
        }

        public void Set(bool[] rhs)
        {
            UnionKind = Union.BoolArray;
            // Arrays and lists are stored by reference, not copied, so later changes made by the
            // caller show through _object.
            _object = rhs;
        }
        public void Set(int[] rhs)
        {
            UnionKind = Union.Int32Array;
            _object = rhs;
        }
        public void Set(uint[] rhs)
        {
            UnionKind = Union.Uint32Array;
            _object = rhs;
        }
        public void Set(long[] rhs)
        {
            UnionKind = Union.Int64Array;
            _object = rhs;
        }
        public void Set(float[] rhs)
        {
            UnionKind = Union.FloatArray;
            _object = rhs;
        }
        public void Set(double[] rhs)
        {
            UnionKind = Union.DoubleArray;
            _object = rhs;
        }
        public void Set(string[] rhs)
        {

            UnionKind = Union.StringArray;
            _object = rhs;
        }

        public void Set(List<bool> rhs)
        {

            UnionKind = Union.BoolList;
            _object = rhs;
        }
        public void Set(List<int> rhs)
        {

            UnionKind = Union.Int32List;
            _object = rhs;
        }
        public void Set(List<uint> rhs)
        {

            UnionKind = Union.Uint32List;
            _object = rhs;
        }
        public void Set(List<long> rhs)
        {

            UnionKind = Union.Int64List;
            _object = rhs;
        }
        public void Set(List<float> rhs)
        {

            UnionKind = Union.FloatList;
            _object = rhs;
        }
        public void Set(List<double> rhs)
        {

            UnionKind = Union.DoubleList;
            _object = rhs;
        }
        public void Set(List<string> rhs)
        {

            UnionKind = Union.StringList;
            _object = rhs;
        }
    }
}
