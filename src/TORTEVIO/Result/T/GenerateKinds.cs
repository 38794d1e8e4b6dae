/*
 * Holds two strings, Kinds and Act, with no behavior.
 */
namespace TORTEVIO.Result.T {
    public sealed class GenerateKinds {
        public string Kinds;
        public string Act;
    }
}
