/*
 * Declares an empty class; inside TORTEVIO.Packet, a plain Enum refers to it rather than
 * System.Enum.
 */
using System;
using TORTEVIO.Game;
using TORTEVIO.Option;
using TORTEVIO.Server;
using TORTEVIO.Storage;

namespace TORTEVIO.Packet
{
    public class Enum
    {
        public Enum()
        {
        }
    }
}
