namespace TORTEVIO.Server
{
    // CM_Platform.cs와 일치하도록 설정 
	public enum LoginPlatform
    {
        /// <summary>
        /// There is no Unknown here, so Android is 2 here but 3 in Plaform, and IOS is 3 here but 4
        /// there.
        /// </summary>
        None,
        Eidtor,
        Android, 
        IOS,
	}
}
