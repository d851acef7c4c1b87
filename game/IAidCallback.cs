/*
 * Callback contract whose one method receives its parameters as a single string.
 */
using System;

public interface IAidCallback
{
	void CallbackAction(String iJsonParameters);
}
