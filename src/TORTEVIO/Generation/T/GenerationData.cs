/*
 * Declares no members; an instance carries no data.
 */
using TORTEVIO.Colors;
using TORTEVIO.Json;
using TORTEVIO.Text;

namespace TORTEVIO.Generation.T
{
    public sealed class GenerationData
    {
        public GenerationData()
        {

        }
    }
}
