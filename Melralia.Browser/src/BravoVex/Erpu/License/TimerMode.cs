/*
 * Chooses whether the license Timer stops after one Tick or keeps ticking.
 */
namespace Melralia.BravoVex.Erpu.License
{
	public enum TimerMode
	{
		OneShot,
		Event
	}
}
