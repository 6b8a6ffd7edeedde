/*
 * Pairs a string event type with an untyped data payload.
 */
namespace ty.game.events{
	public class UIEvent {
		public string type;
		public object data;
		
		public UIEvent(string type, object data){
			this.type = type;
			this.data = data;
		}
	}
}
