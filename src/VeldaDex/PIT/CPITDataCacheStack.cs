/*
 * Keeps at most 15 pairs of an analysis log and a page-wave list of ints, newest first. Push puts
 * a pair on top and Pop takes the top pair off. Every method edits both lists at the same index,
 * so entry k of one list always belongs to entry k of the other.
 */
using System.Collections.Generic;

namespace VeldaDex.PIT
{
    /// <summary>
    /// 缓存队列,选择之后的数据压栈
    /// </summary>
    public class CPITDataCacheStack
    {
        /// <summary>
        /// 压栈
        /// </summary>
        /// <param name="log"></param>
        public void Push(CPITAnalyseLog log, List<int> curPageWave)
        {
            // Index 0 is the top of the stack, and both lists store what CPITAlogrithm.Clone
            // returns rather than the caller's objects.
            _dataCacheList.Insert(0,CPITAlogrithm.Clone<CPITAnalyseLog>(log));
            _pageWaveCacheList.Insert(0, CPITAlogrithm.Clone<List<int>>(curPageWave));
            // One insert can exceed the cap by only one entry, so removing index 15 drops just the
            // oldest pair.
            if (_dataCacheList.Count > this._maxLength)
            {
                _dataCacheList.RemoveAt(this._maxLength);
                _pageWaveCacheList.RemoveAt(this._maxLength);
            }
        }

        /// <summary>
        /// 出栈
        /// </summary>
        /// <returns>日志</returns>
        public CPITAnalyseLog Pop(ref List<int> curPageWave)
        {
            // On an empty stack the curPageWave argument is left unchanged.
            if (_dataCacheList.Count == 0) { return null; }
            CPITAnalyseLog log = CPITAlogrithm.Clone<CPITAnalyseLog>(_dataCacheList[0]);
            curPageWave = CPITAlogrithm.Clone<List<int>> (_pageWaveCacheList[0]);
            _dataCacheList.RemoveAt(0);
            _pageWaveCacheList.RemoveAt(0);
            return log;
        }

        /// <summary>
        /// 获取栈内元素个数
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            // Push, Pop and Clear always change both lists together, so counting one of them is
            // enough.
            return this._dataCacheList.Count;
        }

        /// <summary>
        /// 清理栈
        /// </summary>
        public void Clear()
        {
            _dataCacheList.Clear();
            _pageWaveCacheList.Clear();
        }

        private List<CPITAnalyseLog> _dataCacheList = new List<CPITAnalyseLog>();//缓存数据列表
        private List<List<int>> _pageWaveCacheList = new List<List<int>>();
        private int _maxLength = 15;//最大数据缓存条数
    }

}
