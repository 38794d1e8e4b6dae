/// <summary>
/// Numeric states where HasSymbolAndMatch (3) equals HasSymbol (1) combined with HasMatch (2).
/// </summary>
internal enum MatchState
{
    HasSymbol = 1,
    HasMatch = 2,
    HasSymbolAndMatch = 3,
}
