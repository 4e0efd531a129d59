/*
 * Event data carrying one Janus GridEX row, which is null until the raiser assigns it.
 */
using System;
using Janus.Windows.GridEX;
namespace Commons
{
    public class RowDoubleClickedEventArg : EventArgs
   {
      public GridEXRow row = null;
   }
}
