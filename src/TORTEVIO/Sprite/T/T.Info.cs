namespace TORTEVIO.Sprite.T
{

    /// <summary>
    /// Sprite info. Both flags are fixed to false.
    /// </summary>
    public class Info
    {

        public int Id;

        #region getter functions


        public bool IsLocalized
        {
            get
            {
                return false;
            }
        }

        public bool IsPlatform
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
