/*
 * Keeps one Guardian per value of the K.Guardian enumeration for a user, in slots 1 through 46 of
 * a 47-element array, and serializes the whole set as JSON. ToJson writes each guardian's own JSON
 * as a string element, and FromJson parses those strings back into the existing instances by
 * position.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace TORTEVIO.Clicker.T
{
	public class Guardians
	{
	    #region Define Properties
	    public Guardian[] GuardianArray { get; private set; }
	    public string UserId { get; private set; }
	    #endregion

		public Guardians()
		{
		    // Slot 0 stays null; GetGuardian and SetGuardian reject 0 and anything from 47 up.
		    this.GuardianArray = new Guardian[47];
		    for(int i = 1; i < 47; i++) {
		        this.GuardianArray[i] = new Guardian();
		    }
		}

		public Guardians Clone()
		{
			Guardians clone = new Guardians();
			for(int i = 1; i < 47; i++) {
				clone.SetGuardian((TORTEVIO.Clicker.K.Guardian)i, this.GetGuardian((TORTEVIO.Clicker.K.Guardian)i).Clone());
			}
			clone.SetUserId(this.UserId);
			return clone;
		}

        public void DeepCopy(Guardians rhs)
		{
			for(int i = 1; i < 47; i++) {
				// Stores clones, so this object never shares Guardian instances with rhs.
				this.SetGuardian((TORTEVIO.Clicker.K.Guardian)i, rhs.GetGuardian((TORTEVIO.Clicker.K.Guardian)i).Clone());
			}
			this.SetUserId(rhs.UserId);
		}

        public string ToJson()
		{
			StringWriter stringW = new StringWriter();
			JsonTextWriter jsonW = new JsonTextWriter(stringW);

			jsonW.WriteStartObject();
			jsonW.WritePropertyName("GuardianArray");
			jsonW.WriteStartArray();
			for(int i = 1; i < 47; i++) {
				// Each element is a JSON string holding a serialized object, not a nested object.
				jsonW.WriteValue(this.GetGuardian((TORTEVIO.Clicker.K.Guardian)i).ToJson());
			}
			jsonW.WriteEndArray();
			jsonW.WritePropertyName("UserId");
			jsonW.WriteValue(this.UserId);
			jsonW.WriteEndObject();

			return stringW.ToString();
		}

        public Guardians FromJson(string json)
		{
			JObject jObj = JObject.Parse(json);
			JArray guardianArray = jObj["GuardianArray"] as JArray;
			if(guardianArray != null) {
				// Array position i maps to kind i + 1, so element 0 fills kind 1; at most 46
				// entries are read, and non-string entries keep the existing guardian.
				int length = System.Math.Min(guardianArray.Count, 46);
				for(int i = 0; i < length; i++) {
					JToken guardian = guardianArray[i];
					this.SetGuardian((TORTEVIO.Clicker.K.Guardian)(i + 1), guardian.Type == JTokenType.String ? this.GetGuardian((TORTEVIO.Clicker.K.Guardian)(i + 1)).FromJson((string)guardian) : this.GetGuardian((TORTEVIO.Clicker.K.Guardian)(i + 1)));
				}
			}
			JToken userId = jObj["UserId"];
			this.SetUserId( userId.Type == JTokenType.String ? (string)userId : this.UserId);

			return this;
		}

        public Guardian GetGuardian(TORTEVIO.Clicker.K.Guardian kind)
	    {
			if((int)kind < 1 || (int)kind >= 47) {
				return null;
			}
	        return GuardianArray[(int)kind];
	    }

        public void SetGuardian(TORTEVIO.Clicker.K.Guardian kind, Guardian rhs)
		{
			if((int)kind < 1 || (int)kind >= 47) {
				return;
			}
			this.GuardianArray[(int)kind] = rhs;
		}

        public void SetUserId(string rhs)
		{
			this.UserId = rhs;
		}

	}
}
