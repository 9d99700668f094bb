/*
 * Two delegate shapes for callbacks: one without arguments, one receiving a CEvent.
 */
using UnityEngine;

namespace LormeVel.FLE {
	public delegate void EventHandlerFunction();
	public delegate void DataEventHandlerFunction(CEvent e);
}
