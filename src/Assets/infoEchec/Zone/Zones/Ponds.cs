/// <summary>
/// Humid zone whose InitCase passes 7 to the base InitCase overload.
/// </summary>
public class Ponds : HumidZone
{
	public override void  InitCase()
	{
		base.InitCase(7);
	}
}
