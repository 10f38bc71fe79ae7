/*
 * Bundles delegates for reporting task progress: start, done, reset, step advance, step count,
 * error and status messages.
 */
namespace EvtaDor.DBSyn.Engine
{
    public class CTaskHandlers
    {
        public StatusTaskHandler StartTask;
        public StatusTaskHandler DoneTask;
        public StatusTaskHandler ResetTasks;
        public StatusTaskHandler UpdateStep;
        public StatusTaskStepsHandler SetNrStepts;
        public StatusTaskMsgHandler ErrorMsg;
        public StatusTaskMsgHandler TaskMsg;
    }
}
