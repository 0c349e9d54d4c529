namespace Library{
/// <summary>
/// One step of a scene's flow. Setting nextSeq asks the SequenceManager to move on.
/// </summary>
public class SequenceBase {

	public SequenceBase nextSeq = null;

	//--------------------------------------------
	public virtual void Init()
	{
	}

	//--------------------------------------------
	public virtual void Update()
	{
	}

	//--------------------------------------------
	public virtual void Exit()
	{
	}
}//Class
}
