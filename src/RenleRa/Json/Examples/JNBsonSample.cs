/*
 * Round-trips a sample model through BSON with Json.NET: it serializes into a memory stream, logs
 * the bytes as Base64, then reads the same bytes back and logs the string field.
 */
using UnityEngine;
using System.Collections.Generic;
using RenleRa.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json;
using System.IO;

namespace RenleRa.Json.Examples
{
	public class JNBsonSample
	{
		public void Sample ()
		{
			JNSimpleObjectModel _model = new JNSimpleObjectModel
			{
				IntValue = 5,
				FloatValue = 4.98F,
				StringValue = "Simple Object",
				IntList = new List<int> { 4, 7, 25, 34 },
				ObjectType = JNObjectType.BaseClass
			};
			
			byte[] _bson = new byte[0];
			string _base64Bson;
			
			using (MemoryStream _backupStream = new MemoryStream ()) {
				
				using (BsonWriter _writer = new BsonWriter (_backupStream)) {
					
					JsonSerializer _serializer = new JsonSerializer ();
					_serializer.Serialize (_writer, _model);
					
				}
				
				// Taken after the writer's using block, once the writer has flushed.
				// MemoryStream.ToArray still works after the stream is closed.
				_bson = _backupStream.ToArray ();
				
				_base64Bson = System.Convert.ToBase64String (_bson);
				
				Debug.Log (_base64Bson);
				
			}
			
			JNSimpleObjectModel _deserializedModel;
			
			// Reads from the array copied earlier, since the first stream has already been
			// disposed.
			using (MemoryStream _memoryStream = new MemoryStream (_bson)) {
				
				using (BsonReader _reader = new BsonReader (_memoryStream)) {
					
					JsonSerializer _serializer = new JsonSerializer ();
					_deserializedModel = _serializer.Deserialize<JNSimpleObjectModel> (_reader);
				}
				
			}
			
			if (_deserializedModel != null) {
				Debug.Log (_deserializedModel.StringValue);
			}
				
		
		}
	
	}

}	
