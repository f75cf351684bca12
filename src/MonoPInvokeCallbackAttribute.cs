using System;


/// <summary>
/// A marker attribute that only tags methods, so the constructor keeps no state.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
  public MonoPInvokeCallbackAttribute(Type type)
  {
    // Left blank ... this is just so we can tag the iOS callback method with the exception attribute.
  }
}
