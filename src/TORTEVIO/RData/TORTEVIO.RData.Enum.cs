/*
 * Declares an empty class whose name hides System.Enum within TORTEVIO.RData and its nested
 * namespaces.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace TORTEVIO.RData
{
    public class Enum
    {
        public Enum(){}
    }
}
