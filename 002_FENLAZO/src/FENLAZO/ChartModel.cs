/*
 * Pairs a date string with an integer value, both set through the constructor.
 */
namespace FENLAZO;

public class ChartModel
{
	public string Date { get; set; }

	public int Value { get; set; }

	public ChartModel(string date, int value)
	{
		Date = date;
		Value = value;
	}
}
