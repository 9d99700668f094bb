/*
 * An event record: a name string and an untyped data payload.
 */
namespace LormeVel.FLE {
	public class CEvent {
		public string name;
		public object data;
	}
}
