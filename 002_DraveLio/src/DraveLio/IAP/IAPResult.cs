/*
 * Holds a numeric result code and a message for one IAP operation, either built directly or parsed
 * from a backend reply, and writes itself back out as JSON with the same two keys.
 */
using System;
using LitJson;
using DraveLio.IAP;

namespace DraveLio.IAP
{
	public class IAPResult : IResult
	{
		public static string KEY_CODE = "code";
		public static string KEY_MSG = "msg";
		
		int response;
		String message;
		
		public int getResponse()
		{
			return response;
		}
		
		public String getMessage()
		{
			return message;
		}
		
		/// <summary>
		/// Only ResultCode.OK counts as success.
		/// </summary>
		public bool isSuccess()
		{
			return response == ResultCode.OK;
		}
		
		public IAPResult(int response, String message)
		{
			this.response = response;
			this.message = message;
		}
		
		/// <summary>
		/// Any parse failure yields EXCEPTION_OCCURE with a fixed message instead of throwing, so
		/// response handlers get a result object rather than an exception.
		/// </summary>
		public IAPResult(string json)
		{		
			try{
				response = Convert.ToInt32(JSONParser.getValue(KEY_CODE, json));
				message = JSONParser.getValue(KEY_MSG, json);
				Console.WriteLine("result : code > {0} , msg > {1}", response, message);
			}catch(Exception e){
				response = ResultCode.EXCEPTION_OCCURE;
				message = "Exception occured";
				Console.WriteLine(e.ToString());
			}
		}
		
		
		/// <summary>
		/// Writes code as a number and msg as a string.
		/// </summary>
		public string toJSONString()
		{
			JsonWriter writer = new JsonWriter();
			writer.WriteObjectStart();
			writer.WritePropertyName(KEY_CODE);
			writer.Write(response);
			writer.WritePropertyName(KEY_MSG);
			writer.Write(message);
			writer.WriteObjectEnd();
			
			return writer.ToString();
		}
	}
}
