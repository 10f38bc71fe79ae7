/*
 * Callback signature carrying a step number plus next and back enable flags.
 */
namespace ElriLia
{
  public delegate void ContinueEventHanler(int curentStep, bool enableNext, bool enableBack);
}
