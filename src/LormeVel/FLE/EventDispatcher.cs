/*
 * Keeps one combined delegate per event name: adding a handler chains it on, so one added twice
 * runs twice. Dispatching a name with no handlers does nothing.
 */
using System.Collections.Generic;

namespace LormeVel.FLE {
	public class EventDispatcher {
		private Dictionary<string, EventHandlerFunction> listeners = new Dictionary<string, EventHandlerFunction>();

		public void addEventListener (string eventName, EventHandlerFunction handler) {
			EventHandlerFunction handlers;
			listeners.TryGetValue(eventName, out handlers);
			listeners[eventName] = handlers + handler;
		}

		public void dispatch (string eventName) {
			EventHandlerFunction handlers;
			if (listeners.TryGetValue(eventName, out handlers)) {
				handlers();
			}
		}
	}
}
