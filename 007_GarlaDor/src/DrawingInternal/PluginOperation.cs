/*
 * Polls the delegate's plugin-queue export handler every 50 ms until it reports
 * DOT_GR_OPERATION_OK or the time budget runs out, then returns whether the queue cleared.
 */
using System;
using System.Threading;


namespace GarlaDor.DrawingInternal
{
  public static class PluginOperation
  {
    public static bool WaitInPluginQueue()
    {
      dotGrPluginQueue_t dotGrPluginQueueT = new dotGrPluginQueue_t();
      int sleepTime = 0;
      bool queueClear = false;
      bool loopLoop = true;
      ICDelegate client = DelegateProxy.Delegate;
      while (loopLoop)
      {
        queueClear = (client.ExportPluginQueueHandler(ref dotGrPluginQueueT) == ReturnValuesEnum.DOT_GR_OPERATION_OK);
        // The budget counts sleeps rather than wall time: calls happen at 0, 50, … 30000, so at
        // most 601 calls and 600 sleeps.
        bool pastMaxTime = sleepTime >= 30000;
        loopLoop = !queueClear && !pastMaxTime;
        sleepTime += 50;
        if (loopLoop)
          Thread.Sleep(50); 
      };
      return queueClear;
    }
  }
}
