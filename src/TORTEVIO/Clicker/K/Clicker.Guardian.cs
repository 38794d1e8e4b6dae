/*
 * Lists guardian characters by their Korean names, followed by eleven numbered 할당 members, between
 * None and End.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Clicker.K {
    public enum Guardian
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        시그룬,
        루시드,
        루시퍼,
        브린힐트,
        올리비에,
        로렌스,
        아이멜,
        리리엘,
        라이언,
        로이드,
        에밀리,
        아르,
        도로시,
        스텔라,
        에단,
        셀리온,
        엘라임,
        파라켈,
        가이아,
        실피드,
        오르페오,
        일레노아,
        안테아,
        제라드,
        아리엘,
        소냐,
        라엘,
        세실리,
        필리아,
        레이너,
        티타니아,
        알레이,
        에카르트,
        미카엘,
        아이린,
        /// <summary>
        /// The 할당 members take 36 to 46, after 아이린 at 35. Inserting a name earlier shifts every
        /// later value, including these members.
        /// </summary>
        할당_1,
        할당_2,
        할당_3,
        할당_4,
        할당_5,
        할당_6,
        할당_7,
        할당_8,
        할당_9,
        할당_10,
        할당_11,
        /// <summary>
        /// End is 47, one past 할당_11.
        /// </summary>
        End
    }
}
