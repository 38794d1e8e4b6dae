using UnityEngine;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TORTEVIO.Text.CSV;


namespace TORTEVIO.RData
{
    /// <summary>
    /// Holds no members.
    /// </summary>
    public class Enum
    {
        public Enum(){}
    }
}
