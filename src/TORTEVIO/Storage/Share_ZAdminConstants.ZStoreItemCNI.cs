/*
 * Lists nine store items named with 샛별, between None and End at 10.
 */
namespace TORTEVIO.Storage
{
    public enum StoreItemType
    {
        None,
        샛별_20,
        샛별_60,
        샛별_100,
        샛별_200,
        샛별_400,
        샛별_60_6,
        샛별_100_20,
        샛별_200_60,
        샛별_400_160,
        End
    };
}
