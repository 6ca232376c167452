/*
 * Reads properties and attaches or detaches event handlers by name at run time. Failures while
 * wiring events give null or false instead of an exception.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Infragistics.Reports
{
	internal static class ReflectionHelper
	{
		/// <summary>
		/// Looks up a public property by name and casts its value to T, so the value's runtime type
		/// must be castable to T.
		/// </summary>
		internal static T GetProperty<T>(object obj, string name)
		{
			var info = obj.GetType().GetProperty(name);
			return (T)info.GetValue(obj, null);
		}


		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
			Justification = "We want to catch any exception and return null.")]
		internal static System.Delegate RegisterEventHandler(object eventHost, string eventName, object listenerObject, string methodName)
		{
			if (eventHost != null && listenerObject != null)
			{
				EventInfo info = eventHost.GetType().GetEvent(eventName);
				// Only non-public instance methods are searched, so a public handler method is not
				// found and null is returned.
				MethodInfo methodInfo = listenerObject.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
				if (info != null && methodInfo != null)
				{
					try
					{
						// Creating the delegate fails if the method's signature does not fit the
						// event's handler type; that exception is swallowed and null is returned.
						var d = System.Delegate.CreateDelegate(info.EventHandlerType, listenerObject, methodInfo);                        
                        info.AddEventHandler(eventHost, d);
                        // The delegate is returned so the caller can later pass it to
                        // UnregisterEventHandler.
                        return d;						
					}
					catch (System.Exception)
					{
					}
				}
			}
			return null;
		}

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "We want to catch any exception and return null.")]

        internal static bool UnregisterEventHandler(object eventHost, string eventName, System.Delegate d)
        {
            if (eventHost != null)
            {
                EventInfo info = eventHost.GetType().GetEvent(eventName);
                if (info != null)
                {
                    try
                    {
                        info.RemoveEventHandler(eventHost, d);
						return true;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
			return false;
        }

	}
}
