/// <summary>
/// Makes the local player's avatar bob without end: after "fall2" starts, play and onFinished take
/// turns tweening it 100 units down and back up over 0.6 seconds each, and each tween's finish
/// starts the other.
/// </summary>
public class DramaExeBodySwing
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	public void start()
	{
		AssemblyCSharp.GlobalVar.player.avatar.animation.Play("fall2");
		this.play();
	}
	
	public void play()
	{
		var localObject = AssemblyCSharp.GlobalVar.player.avatar;
		var tween = TweenPosition.Begin(localObject, 0.6f, new UnityEngine.Vector3(localObject.transform.localPosition.x, localObject.transform.localPosition.y - 100f, 0f));
		tween.method = UITweener.Method.EaseIn;
		tween.AddOnFinished(new EventDelegate.Callback(this.onFinished));
	}
	
	public void onFinished()
	{
		var localObject = AssemblyCSharp.GlobalVar.player.avatar;
		var tween = TweenPosition.Begin(localObject, 0.6f, new UnityEngine.Vector3(localObject.transform.localPosition.x, localObject.transform.localPosition.y + 100f, 0f));
		tween.method = UITweener.Method.EaseIn;
		tween.AddOnFinished(new EventDelegate.Callback(this.play));
	}
}
