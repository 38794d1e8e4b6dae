/*
 * Declares an empty class named Enum in TORTEVIO.Act, with no members.
 */
namespace TORTEVIO.Act
{
    using System;

    public class Enum
    {
    }
}
