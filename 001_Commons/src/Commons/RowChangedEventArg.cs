/*
 * Event data carrying an old and a new Janus GridEX row. Both start null until assigned.
 */
using System;
using Janus.Windows.GridEX;

namespace Commons
{
    public class RowChangedEventArg : EventArgs
   {
      public GridEXRow OldRow = null;
      public GridEXRow NewRow = null;
   }
}
