/*
 * Shows a JSON round trip with JsonConvert on a plain model, and defines that model and a subclass
 * that adds one string property.
 */
using UnityEngine;
using System.Collections.Generic;
using RenleRa.Json;
using Newtonsoft.Json;

namespace RenleRa.Json.Examples
{
	public class JNSimpleObjectSample
	{
		public void Sample ()
		{
			JNSimpleObjectModel _model = new JNSimpleObjectModel
			{
				IntValue = 5,
				FloatValue = 4.98F,
				StringValue = "Simple Object",
				IntList = new List<int>{ 4,7,25,34 },
				ObjectType = JNObjectType.BaseClass
			};
			
			string _json = JsonConvert.SerializeObject (_model);
			
			JNSimpleObjectModel _deserializedModel = JsonConvert.DeserializeObject<JNSimpleObjectModel> (_json);
			
			// Logs 4, since the list comes back with the same four numbers.
			Debug.Log (_deserializedModel.IntList.Count);
		}
	}
	
	#region Model
	
	/// <summary>
	/// Its public get/set properties are what JsonConvert serializes by default.
	/// </summary>
	public class JNSimpleObjectModel
	{
		public int IntValue { get; set; }

		public float FloatValue { get; set; }
		
		public string StringValue { get; set; }
		
		public List<int> IntList { get; set; }
		
		public JNObjectType ObjectType { get; set; }

	
	}
	
	public class JNSubClassModel : JNSimpleObjectModel
	{
		public string SubClassStringValue { get; set; }
	
	}
	#endregion
	
	
}	
