/*
 * A string key/value pair: the parameterless constructor leaves both empty, and the other
 * constructor sets both.
 */
namespace FENLAZO.Models;

public class KeyValueModel
{
	public string Key { get; set; } = string.Empty;

	public string Value { get; set; } = string.Empty;

	public KeyValueModel()
	{
	}

	public KeyValueModel(string key, string value)
	{
		Key = key;
		Value = value;
	}
}
