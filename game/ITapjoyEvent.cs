/// <summary>
/// Receives a TapjoyEvent send result: success with content availability, or failure with error.
/// </summary>
public interface ITapjoyEvent {
	void SendEventSucceeded(TapjoyEvent tapjoyEvent, bool contentIsAvailable);
	void SendEventFailed(TapjoyEvent tapjoyEvent, string error);
}
