/*
 * Pairs a question with its answer, both set through the constructor.
 */
namespace FENLAZO;

public class QAModel
{
	public string Question { get; set; }

	public string Answer { get; set; }

	public QAModel(string q, string a)
	{
		Question = q;
		Answer = a;
	}
}
