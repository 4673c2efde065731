using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaDex.PIT
{
    public class CPITUndoRedo
    {
        public CPITDataCacheStack UndoStack = new CPITDataCacheStack();
        public CPITDataCacheStack RedoStack = new CPITDataCacheStack();

        /// <summary>
        /// The current state goes onto the redo stack before the undo stack's top replaces it, so a
        /// later Redo can bring it back; curPageWave is swapped along with the log.
        /// </summary>
        public void Undo(ref CPITAnalyseLog analyseLog, ref List<int> curPageWave)
        {
            if (analyseLog == null || UndoStack.Count() == 0)
            {
                return;
            }

            RedoStack.Push(analyseLog, curPageWave);
            analyseLog = UndoStack.Pop(ref curPageWave);
        }

        /// <summary>
        /// Mirror of Undo; does nothing when there is no current log or nothing to redo.
        /// </summary>
        public void Redo(ref CPITAnalyseLog analyseLog, ref List<int> curPageWave)
        {
            if (analyseLog == null || RedoStack.Count() == 0)
            {
                return;
            }

            UndoStack.Push(analyseLog, curPageWave);
            analyseLog = RedoStack.Pop(ref curPageWave);
        }

        public void Clear()
        {
            UndoStack.Clear();
            RedoStack.Clear();
        }
    }
}
