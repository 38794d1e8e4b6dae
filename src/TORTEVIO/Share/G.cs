/*
 * Exposes one process-wide C instance through a static field that can be reassigned.
 */
namespace TORTEVIO.Share
{

    static public class G
    {
        static public C Configures = new C();
    }


}
