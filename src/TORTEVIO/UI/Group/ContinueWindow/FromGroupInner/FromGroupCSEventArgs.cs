/*
 * Two immutable argument structs, each carrying a FromGroup reference plus values that are set
 * once through the constructor.
 */
namespace TORTEVIO.UI.Group.ContinueWindow.FromGroupInner
{
    public struct MgrCallTest1
    {
        public readonly FromGroup FormGroup;
        public readonly bool Val1;
        public readonly bool Val3;
        public readonly int Val2;
        public readonly string Val4;
        public readonly float Flot5;


        /// <summary>
        /// The argument order does not follow the field numbering: pass two bools (Val1, then
        /// Val3), then the int Val2, the string and the float.
        /// </summary>
        public MgrCallTest1(FromGroup _FormGroup, bool _Val1, bool _Val3, int _Val2, string _Val4, float _Flot5)
        {
            FormGroup = _FormGroup;
            Val1 = _Val1;
            Val3 = _Val3;
            Val2 = _Val2;
            Val4 = _Val4;
            Flot5 = _Flot5;
        }
    }


    public struct MgrCallTest2
    {
        public readonly FromGroup FormGroup;
        public readonly int Int1;


        /// <summary>
        /// default(MgrCallTest2) bypasses this constructor and leaves FormGroup null and Int1 at 0.
        /// </summary>
        public MgrCallTest2(FromGroup _FormGroup, int _Int1)
        {
            FormGroup = _FormGroup;
            Int1 = _Int1;
        }
    }
}
