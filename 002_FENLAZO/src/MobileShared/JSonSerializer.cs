/*
 * Wraps Newtonsoft.Json so that no failure throws. A null object serializes to an empty string,
 * and empty, null or unparsable text deserializes to default(T), for example false for bool or
 * null for a list.
 */
using System;
using Newtonsoft.Json;

namespace MobileShared;

public static class JSonSerializer
{
	public static string SerializeObject<T>(T obj)
	{
		if (obj == null)
		{
			return string.Empty;
		}
		try
		{
			return JsonConvert.SerializeObject(obj);
		}
		catch (Exception)
		{
			return string.Empty;
		}
	}

	public static T DeserializeObject<T>(string data)
	{
		if (string.IsNullOrEmpty(data))
		{
			return default(T);
		}
		try
		{
			T val = JsonConvert.DeserializeObject<T>(data);
			if (val != null)
			{
				return val;
			}
			return default(T);
		}
		catch (Exception)
		{
			return default(T);
		}
	}
}
