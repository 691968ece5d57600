/// <summary>
/// Humid zone whose InitCase passes 8 to the base InitCase overload.
/// </summary>
public class FloodPlain : HumidZone
{
	public override void  InitCase()
	{
		base.InitCase(8);
	}
}
