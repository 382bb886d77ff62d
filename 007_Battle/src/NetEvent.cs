/// <summary>
/// Pairs a network event kind with one integer parameter.
/// </summary>
public class NetEvent
{
    public eNetEvent eEvent;
    public int nParam;

	public NetEvent()
	{
	}
}
