/*
 * Two client sync task kinds, plus callback signatures taking a task ID, optionally with a message
 * or a step count.
 */
namespace EvtaDor.DBSyn.Engine
{
  public enum ClintSynDBTaskEnum
  {
      CREATE_NEW_DB = 0,
      SYN_EXIST_DB = 1
  } // enum ClintSynDBTaskEnum

  public delegate void StatusTaskHandler(int taskID);
  public delegate void StatusTaskMsgHandler(int taskID, string errMsg);
  public delegate void StatusTaskStepsHandler(int taskID, int nrSteps);
} // namespace EvtaDor.DBSyn.Engine
