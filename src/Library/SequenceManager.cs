namespace Library{
/// <summary>
/// Runs the current sequence once a frame and switches to its nextSeq when one is set.
/// </summary>
public class SequenceManager {

	public SequenceBase nowSeq { get; private set; }

	private bool _isStarted = false;

	//--------------------------------------------
	public SequenceManager(SequenceBase first)
	{
		nowSeq = first;
	}

	//--------------------------------------------
	public void Update()
	{
		if(!_isStarted)
		{
			_isStarted = true;
			nowSeq.Init();
		}

		nowSeq.Update();

		// The next sequence starts with Init now, and its Update comes on the next frame.
		if(nowSeq.nextSeq != null)
		{
			SequenceBase next = nowSeq.nextSeq;
			nowSeq.Exit();
			nowSeq = next;
			nowSeq.Init();
		}
	}
}//Class
}
