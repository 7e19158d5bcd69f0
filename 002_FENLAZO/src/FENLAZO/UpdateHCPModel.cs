/*
 * Carries the HCP ID that QueryManager.UpdateHCP posts for assignment.
 */
namespace FENLAZO;

public class UpdateHCPModel
{
	public int HcpID { get; set; }
}
