// Stand-in for DOTween (DG.Tweening): GamePlayUI imports the namespace and uses none of its types.
namespace DG.Tweening
{
	public class DOTween
	{
	}
}
