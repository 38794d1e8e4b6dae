/*
 * Lists three request states between None and End; Success is 3 and End is 4.
 */
namespace TORTEVIO.Share.K
{
    public enum RequestResult
    {
        None,
        Fail, // 요청 실패 
        Processing, // 진행중
        Success,
        End
    }
}
