/*
 * Declares an empty class whose only member is a no-argument constructor.
 */
using System;
namespace TORTEVIO.User
{
    public class Enum
    {
        public Enum()
        {

        }
    }
}
