/*
 * Declares an empty class named Enum in TORTEVIO.Admin, with no members.
 */
namespace TORTEVIO.Admin
{
    using System;

    public class Enum
    {
    }
} 
