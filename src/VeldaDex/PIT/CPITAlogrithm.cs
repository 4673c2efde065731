/*
 * Static helpers that process a one-dimensional wave held in a List<float>. They locate the main
 * peak, its onset and a bottom point, and edit the data in place: negation, offset, linear ramps,
 * zeroing, baseline and tail correction, and exponential gain with its inverse. They also
 * integrate, differentiate, smooth, low- or high-pass filter and compute an FFT magnitude
 * spectrum. Apart from Clone and the index finders, the public methods overwrite the list passed
 * in, so callers that need the raw data must copy it first. GetJumpPointIndex and
 * SetPileBottomWave build on GetMaxPointIndex, LHFilter pads the wave before passing it to one of
 * the two private filters, and GetSpectrumData feeds the private FFT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;

namespace VeldaDex.PIT
{
    public class CPITAlogrithm
    {
        // 获取最大波峰点
        public static int GetMaxPointIndex(List<float> listY)
        {
            // A null or empty list gives 0, the same result as a real peak at index 0.
            if (listY == null || listY.Count == 0)
            {
                return 0;
            }

            float maxY = listY[0];
            int index = 0;

            // Strict < keeps the first of equal maxima, so [1,5,5] gives index 1.
            for (int i = 1; i < listY.Count; i++)
            {
                if (maxY < listY[i])
                {
                    maxY = listY[i];
                    index = i;
                }
            }

            // An earlier sample can replace the global maximum: the first sample at least half the
            // maximum that none of the next nine samples exceeds. For [0,6,5,4,3,2,1,0,0,0,0,10]
            // the maximum is at 11, but 6*2 >= 10 and samples 2..10 are all below 6, so index 1 is
            // returned.
            for (int i = 0; i < index; i++)
            {
                if (listY[i]*2 >= maxY)
                {
                    bool isMultiplePeaksWave = true;

                    for (int j = i + 1; j < i + 10; j++)
                    {
                        if (listY[i] < listY[j])
                        {
                            isMultiplePeaksWave = false;
                            break;
                        }
                    }

                    if (isMultiplePeaksWave)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        //获取波峰开始点（跳变点）
        public static int GetJumpPointIndex(List<float> listY)
        {
            if (listY == null || listY.Count == 0)
            {
                return 0;
            }

            int maxPointIdx = GetMaxPointIndex(listY);

            // Walks left from the peak to the nearest sample at most 1.5% of the peak, which is
            // the onset of the rise. With a peak of 200, the first sample of 3 or less wins. If no
            // sample qualifies, the result is 0.
            float threshold = 0.015f;  //阈值
            for (int i = maxPointIdx; i >= 0; i--)
            {
                if (listY[i] / listY[maxPointIdx] <= threshold)
                {
                    return i;
                }
            }

            return 0;
        }

        //获取波谷序号
        public static int GetBottomPointIndex(List<float> listX, int axisType, float speed, 
            float pileLen)
        {
            // With axisType 0, X is converted by x*speed/1000/2, so x 2.0 at speed 4000 becomes 4.
            // Any other axisType uses X as it stands. The scan returns near the first sample whose
            // position reaches pileLen.
            int endIndex = 0;
            //计算波谷点
            for (int i = 0; i < listX.Count; i++)
            {
                float x = (axisType == 0) ? listX[i] * speed / 1000f / 2.0f : listX[i];
                // Non-positive positions are skipped, so endIndex tracks the last positive sample
                // seen. If pileLen is never reached, that index (or 0) is returned.
                if (x > 0)
                {
                    endIndex = i;
                    if (x >= pileLen && endIndex > 0)
                    {
                        float x1 = (axisType == 0) ? listX[endIndex - 1] * speed / 1000f / 2.0f : 
                            listX[endIndex - 1];
                        // The result is the neighbour nearer pileLen. With positions 9.8 and 10.3
                        // and pileLen 10, |−0.2| < 0.3, so the earlier index is returned.
                        if (Math.Abs(x1 - pileLen) < Math.Abs(x - pileLen))
                        {
                            return endIndex - 1;
                        }
                        return endIndex;
                    }
                }
            }

            return endIndex;
        }


        //获取波谷序号
        public static int GetBottomPointIndex(List<float> listX, List<float> listY, int topPos, int axisType, float speed,
            float pileLen, int searchRange)
        {
            // Starts from the position-based index and then takes the largest Y within
            // ±searchRange of it.
            int tIndex = 0;
            int bIndex = 0;
            // 获取波谷序号
            tIndex = GetBottomPointIndex(listX, axisType, speed, pileLen);

            //在搜索范围内寻找最大点,该点为波谷
            int sIndex = tIndex - searchRange < topPos ? topPos + 1 : tIndex - searchRange;
            int eIndex = tIndex + searchRange > listX.Count ? listX.Count : tIndex + searchRange;
            bIndex = tIndex;
            for (int i = sIndex; i < eIndex; ++i)
            {
                // The bottom point is chosen as the largest Y in the window. On ties, strict >
                // keeps tIndex or the earlier index.
                if (listY[i] > listY[bIndex])
                {
                    bIndex = i;
                }
            }

            return bIndex;
        }

        //乘以-1 仅限纯数据
        public static void Reverse(List<float> listY)
        {
            for (int i = 0; i < listY.Count; i++)
            {
                listY[i] = -listY[i];
            }
        }

        //乘以-1 仅限纯数据
        public static void Reverse(List<float> listY, int startIdx, int endIdx)
        {
            // Only endIdx is clamped, to the last index. The range is inclusive at both ends.
            endIdx = endIdx >= listY.Count ? listY.Count - 1 : endIdx;
            for (int i = startIdx; i <= endIdx; i++)
            {
                listY[i] = -listY[i];
            }
        }

        //加 仅限纯数据
        public static void AddValue(List<float> listY, float value)
        {
            for (int i = 0; i < listY.Count; i++)
            {
                listY[i] += value;
            }
        }

        //旋转 仅限纯数据
        public static void Rotate(List<float> listY, int direction, float step, int startIndex)
        {
            // Adds a linear ramp that starts at startIndex: sample i changes by
            // step*(i-startIndex). Direction 1 adds it and any other value subtracts it. With step
            // 0.5 and start 10, index 14 gains 2.
            if (startIndex < 0)
            {
                return;
            }

            for (int i = startIndex; i < listY.Count; i++)
            {
                if (direction == 1)
                {
                    listY[i] += step * (i - startIndex);
                }
                else
                {
                    listY[i] -= step * (i - startIndex);
                }
            }
        }

        //数据归零
        public static void DataZero(List<float> listY, int direction, int startIndex)
        {
            if (startIndex < 0)
            {
                return;
            }

            int iS = 0;
            int iE = 0;
            // Direction 1 zeroes [0, startIndex) and keeps startIndex itself. Any other direction
            // zeroes [startIndex, Count).
            if (direction == 1)
            {
                iS = 0;
                iE = startIndex;
            }
            else
            {
                iS = startIndex;
                iE = listY.Count;
            }
            for (int i = iS; i < iE; i++)
            {
                listY[i] = 0;
            }
        }

        //设置桩底波谷
        public static void SetPileBottomWave(List<float> listY, int pointIndex, float factor)
        {
            // Copies the main pulse, scaled by factor, so that its peak lands on pointIndex.
            // startPos and endPos are the 1.5% points left and right of the peak, and stay 0 when
            // none is found.
            int startPos = 0;
            int endPos = 0;
            int maxPos = GetMaxPointIndex(listY);
            float threshold = 0.015f;
            for (int i = maxPos; i >= 0; i--)
            {
                if (listY[i] / listY[maxPos] <= threshold)
                {
                    startPos = i;
                    break;
                }
            }
            for (int i = maxPos; i < listY.Count; i++)
            {
                if (listY[i] / listY[maxPos] <= threshold)
                {
                    endPos = i;
                    break;
                }
            }

            // 波谷左侧
            int decX = maxPos - startPos;
            // Example: startPos 40, maxPos 50, pointIndex 300. Samples 40..49 are written to
            // 290..299.
            for (int i = pointIndex - decX; i < pointIndex; i++)
            {
                int posOfWave = startPos + (i - pointIndex + decX);

                // Each write or read that falls outside the list is skipped individually, so near
                // the edges only part of the pulse is copied.
                if (i >= 0 && i < listY.Count && posOfWave >= 0 && posOfWave < listY.Count)
                {
                    listY[i] = listY[posOfWave] * factor;
                }
            }

            // 波谷右侧
            decX = endPos - maxPos;
            // With endPos 65, samples 50..64 go to 300..314. If endPos stayed 0, decX is negative
            // and nothing is written.
            for (int i = pointIndex; i < pointIndex + decX; i++)
            {
                int posOfWave = maxPos + (i - pointIndex);
                if (i >= 0 && i < listY.Count && posOfWave >= 0 && posOfWave < listY.Count)
                {
                    listY[i] = listY[posOfWave] * factor;
                }
            }
        }

        //尾部归零
        public static void NonLineZero(List<float> listY, int startIndex)
        {
            if (startIndex < 0)
            {
                return;
            }

            // dec comes from the last sample before the loop changes it. The subtracted ramp is 0
            // at startIndex and equals the old last value at the end, so the last sample becomes
            // 0. With Count 11, startIndex 5 and last value 3, dec is 0.6. When startIndex is the
            // last index, the divisor is zero but the loop body never runs.
            float dec = (listY[listY.Count-1]) / (listY.Count - 1 - startIndex);
            for (int i = startIndex+1; i < listY.Count; i++)
            {
                listY[i] = listY[i] - (i - startIndex) * dec;
            }
        }
        //从波峰后寻找最大值，末端归零
        public static void WaveTailZero(List<float> listY)
        {
            int count = listY.Count;
            int maxIdx = 0;     //波峰位置
            // Finds the first global maximum. The ramp below then starts from that point instead
            // of a given index.
            for (int i = 1; i < count; i++)
            {
                if (listY[i] > listY[maxIdx])
                {
                    maxIdx = i;
                }
            }

            for(int i=maxIdx+1;i<count;i++)
            {
                // listY[count-1] is rewritten only on the final pass, so every step uses its
                // original value.
                listY[i] = listY[i] - listY[count - 1] * (i - maxIdx) / (count - 1 - maxIdx);
            }
        }

        //直流分离
        public static void ClearDirectCurrent(List<float> listY, int topPos, int curPos)
        {
            // Shifts everything from curPos on by -listY[curPos], so that curPos becomes 0.
            // Between topPos and curPos the shift is blended in linearly to avoid a step. With
            // topPos 100, curPos 110 and a value of 2, index 105 moves by -1 and index 110 onward
            // by -2.
            float deltaY = (0.0f - listY[curPos]);
            float dec = deltaY / (curPos - topPos);
            for (int i = topPos; i < curPos; i++)
            {
                listY[i] = listY[i] + (i - topPos) * dec;
            }

            for (int i = curPos; i < listY.Count; i++)
            {
                listY[i] = listY[i] + deltaY;
            }
        }

        // 指数放大
        public static void ExpAmplify(List<float> listY, int startPoint, int endPoint, int num)
        {
            if (startPoint < 0 || endPoint < 0)
            {
                return;
            }

            int segmentLen = endPoint - startPoint + 1;
            if (segmentLen < 1)
            {
                return;
            }
            // Gain rises as exp((i-start+1)*ln(num)/segmentLen) and stays at num from endPoint on.
            // With start 0, end 9 and num 100, index 0 gets about 1.585, index 8 about 63.1, and
            // index 9 onward gets 100.
            float Ratio = (float)Math.Log(num) / segmentLen;  //截取段的指数化斜率
            float gain = 0.0f;
            for (int i = startPoint; i < endPoint; ++i)
            {
                gain = (float)Math.Exp((i - startPoint + 1) * Ratio);
                listY[i] = listY[i] * gain;
            }
            for (int i = endPoint; i < listY.Count; ++i)
            {
                listY[i] = listY[i] * num;
            }
        }

        // 指数恢复
        public static void ExpRecovery(List<float> listY, int startPoint, int endPoint, int num)
        {
            int segmentLen = endPoint - startPoint + 1;  // 截取段的长度
            if (segmentLen < 1 || startPoint < 0)
            {
                return;
            }

            // Uses the same gains as ExpAmplify but divides by them. Called with identical
            // arguments, it restores the data up to float rounding.
            float Ratio = (float)Math.Log(num) / segmentLen;  //截取段的指数化斜率
            float gain = 0.0f;
            for (int i = startPoint; i < endPoint; ++i)
            {
                gain = (float)Math.Exp((i - startPoint + 1) * Ratio);
                listY[i] = listY[i] / gain;
            }
            for (int i = endPoint; i < listY.Count; ++i)
            {
                listY[i] = listY[i] / num;
            }

        }

        // 对曲线积分
        public static void Integrate(List<float> listY, float cycle, float y0)
        {
            float MaxZoom = listY.Max();
            int Num = listY.Count;
            // Running sum with step cycle, one sample behind: listY[k] becomes y0 +
            // cycle*(y[0]+…+y[k-1]). Each iteration reads listY[i-1] before overwriting that slot
            // with the previous sum. For [1,2,3] with cycle 1 and y0 0, the result is [0,1,3].
            float tmp = listY[0] * cycle + y0;
            float tmps = tmp;
            listY[0] = y0;
            for (int i = 2; i < Num; ++i)
            {
                tmp = cycle * listY[i - 1] + tmp;
                listY[i - 1] = tmps;
                tmps = tmp;
            }
            listY[Num - 1] = tmps;
            // Rescales so that the new maximum equals the old maximum; the [0,1,3] example keeps
            // scale 1.
            tmps = MaxZoom / listY.Max();
            for (int i = 0; i < listY.Count; ++i)
            {
                listY[i] *= tmps;
            }
        }

        //对曲线微分
        public static void Differentiate(List<float> listY, float cycle)
        {
            float MaxZoom = listY.Max();
            int i = 0;
            int Num = listY.Count;
            List<float> listPrevReceive = new List<float>(listY);
            // Forward difference (y[i+1]-y[i])/cycle. The last sample copies its neighbour, and
            // the result is then rescaled to the old maximum. With [0,2,6] and cycle 1, [2,4,4]
            // becomes [3,6,6].
            for (; i < Num - 1; ++i)
            {
                listY[i] = (listPrevReceive[i + 1] - listPrevReceive[i]) / cycle;
            }
            listY[i] = listY[i - 1];
            float tmp = MaxZoom / listY.Max();
            i = 0;
            for (; i < listY.Count; ++i)
            {
                listY[i] *= tmp;
            }
        }

        // 低通高通滤波
        public static void LHFilter(bool isLowPass, List<float> listY, float cycle, int pVal)
        {
            List<float> listReceive = new List<float>();
            int wavelen = listY.Count();
            int iNeg = 0;
            // The peak search covers the first 255/1024 of the wave: 255 samples for 1024, or 510
            // for 2048.
            int peakSearchLen = 255 * wavelen / 1024;   //锤击时间255点，约为50ms

            int j = 0;
            float tmpdata = 0.0f;
            int i = 0;
            int numPrior = 0;   //波峰前五成为负时间数

            i = 0;
            // numPrior ends as the first index of largest magnitude in the search window. It stays
            // 0 if listY[0] is never exceeded.
            float MaxData = Math.Abs(listY[0]);
            for (i = iNeg; i < iNeg + peakSearchLen; i++)
            {
                if (Math.Abs(listY[i]) > MaxData)
                {
                    MaxData = Math.Abs(listY[i]);
                    numPrior = i;
                }
            }
            // Builds a buffer twice as long: half a length of listY[0], the wave, then zeros. For
            // 1024 samples the wave sits at 512..1535, so the recursive filter settles before the
            // real data starts.
            for (i = 0; i < wavelen / 2; ++i)
            {
                listReceive.Add(listY[0]);
            }
            for (i = wavelen / 2; i < wavelen * 3 / 2; ++i)
            {
                listReceive.Add(listY[i - wavelen / 2]);
            }
            for (i = wavelen * 3 / 2; i < wavelen * 2; ++i)
            {
                listReceive.Add(0.0f);
            }

            if (isLowPass)
            {
                LowPassFilter(listReceive, cycle, pVal);
            }
            else
            {
                HighPassFilter(listReceive, cycle, pVal);
            }
            for (i = wavelen / 2; i < wavelen * 3 / 2; ++i)
            {
                listY[i - wavelen / 2] = listReceive[i];
            }

            // Looks again within ±200 of the old peak, clamped to the list. The loop is exclusive
            // at searchEnd.
            int searchStart = numPrior - 200;
            int searchEnd = numPrior + 200;
            if (searchStart < 0)
            {
                searchStart = 0;
            }
            if (searchEnd >= wavelen)
            {
                searchEnd = wavelen - 1;
            }

            // The sign of the filtered sample at the old peak decides whether the maximum or the
            // minimum is searched. The start is listY[0] with j 0, so j stays 0 if nothing beats
            // it.
            if (listY[numPrior] >= 0.0f)
            {
                tmpdata = listY[0];
                for (i = searchStart; i < searchEnd; ++i)
                {
                    if (listY[i] > tmpdata)
                    {
                        tmpdata = listY[i];
                        j = i;
                    }
                }
            }
            else
            {
                tmpdata = listY[0];
                for (i = searchStart; i < searchEnd; ++i)
                {
                    if (listY[i] < tmpdata)
                    {
                        tmpdata = listY[i];
                        j = i;
                    }
                }
            }
            // Gaps over 200 leave the data unshifted, for example j left at 0 while the peak is at
            // 300.
            if (Math.Abs(numPrior - j) > 200)
            {
                return;
            }
            // The filtered peak is moved back onto the old peak index. With numPrior 100 and j
            // 103, sample 103 moves to 100 and the tail is padded with the last value.
            int shift = j - numPrior;
            if (shift > 0)
            {
                for (i = 0; i < wavelen - shift; i++)
                {
                    listY[i] = listY[i + shift];
                }
                for (i = wavelen - shift; i < wavelen; i++)
                {
                    listY[i] = listY[wavelen - 1];
                }
            }
            else if (shift < 0)
            {
                // For a negative shift the data moves right, and samples 0..shift are filled with
                // the first value.
                shift = -shift;
                for (i = wavelen - 1; i > shift; i--)
                {
                    listY[i] = listY[i - shift];
                }
                for (i = shift; i >= 0; i--)
                {
                    listY[i] = listY[0];
                }
            }
        }

        private static void LowPassFilter(List<float> listY, float cycle, int lpVal)
        {
            // In-place second-order recursive low-pass: y[i] = b*y[i-1] − c*y[i-2] + e*(x[i-2] +
            // 2x[i-1] + x[i]). tmpA and tmpB hold the raw inputs because the list slots already
            // hold outputs. The first two samples pass through unchanged.
            int L = listY.Count;
            float PAI;     //圆周率
            double Fs;         //采样频率
            double HZL;        //低通滤波器截止低频率
            double tmp;
            float tmpA = 0.0f;
            float tmpB = 0.0f;
            float tmpC = 0.0f;
            PAI = Convert.ToSingle(System.Math.PI);
            // cycle is divided into 1,000,000, so cycle 20 gives Fs 50000.
            Fs = 1000000.0f / cycle;
            HZL = Convert.ToDouble(lpVal);
            tmp = Fs * Fs + PAI * PAI * HZL * HZL + 1.41421356 * PAI * HZL * Fs;
            float b = Convert.ToSingle((2.0 * Fs * Fs - 2.0 * PAI * PAI * HZL * HZL) / tmp);
            float c = Convert.ToSingle((Fs * Fs + PAI * PAI * HZL * HZL - 1.41421356 * PAI * HZL * Fs) / tmp);
            // The coefficients satisfy 4e = 1 − b + c, so a constant input passes with gain 1.
            float e = Convert.ToSingle(PAI * PAI * HZL * HZL / tmp);

            tmpA = listY[0];
            tmpB = listY[1];
            int i = 2;
            for (; i < L; ++i)
            {
                tmpC = listY[i];
                listY[i] = -c * listY[i - 2] + b * listY[i - 1] + e * (tmpA + 2.0f * tmpB + tmpC);
                tmpA = tmpB;
                tmpB = tmpC;
            }
        }

        private static void HighPassFilter(List<float> listY, float cycle, int hpVal)
        {
            int L = listY.Count;
            float Ph;
            float Fh;
            float ch;
            float dh;
            float ah;
            float bh;
            float tmp;
            float a2 = 0.0f;
            float b2 = 0.0f;
            float c2 = 0.0f;

            // High-pass counterpart. The input weights 1, −2, 1 sum to zero, so a constant input
            // decays toward 0. With cycle 20 and hpVal 100, ch = tan(0.00628) ≈ 0.00628.
            Ph = Convert.ToSingle(System.Math.PI);
            Fh = Convert.ToSingle(hpVal);
            ch = Convert.ToSingle(Math.Tan(Ph * Fh * cycle / 1000000.0f));
            dh = Convert.ToSingle(ch * ch + 1.41421356 * ch + 1.0);
            bh = -1.0f * (2.0f * ch * ch - 2.0f) / dh;
            ah = Convert.ToSingle((ch * ch + 1.0f - 1.41421356 * ch) / dh);
            tmp = 1.0f / dh;
            a2 = listY[0];
            b2 = listY[1];
            // Seeds the first two outputs as if the samples before index 0 were zero. a2 and b2
            // keep the raw inputs for the recursion.
            listY[0] = tmp * listY[0];
            listY[1] = bh * listY[0] + tmp * (listY[1] - 2.0f * a2);
            for (int i = 2; i < L; ++i)
            {
                c2 = listY[i];
                listY[i] = -ah * listY[i - 2] + bh * listY[i - 1] + tmp * (a2 - 2.0f * b2 + c2);
                a2 = b2;
                b2 = c2;
            }
        }

        //曲线光滑
        public static void CurveSmooth(List<float> data, int curveSmooth)
        {
            if (data.Count < curveSmooth || curveSmooth <= 0)
            {
                return;
            }

            // Centred average over curveSmooth samples, done in place, so each average mixes
            // already smoothed left neighbours with raw right ones. With width 5 and 100 samples,
            // indices 2..96 change and the edges are kept. An even width leans one sample to the
            // right.
            int start = (curveSmooth - 1) / 2;
            int endIdx = data.Count - (curveSmooth + 1) / 2;
            //曲线光滑算法 
            for (int i = start; i < endIdx; i++)
            {
                float val = 0;
                int startIndex = i - start;
                for (int j = 0; j < curveSmooth; j++)
                {
                    val += data[(startIndex + j)];
                }
                data[i] = val / curveSmooth;
            }
        }

        //曲线光滑
        public static void CurveSmooth(List<float> data, int startIndex, int endIndex, int curveSmooth)
        {
            // The guard checks the whole list, not the range. A range shorter than curveSmooth
            // comes back unchanged from the inner call.
            if (data.Count < curveSmooth || curveSmooth <= 0)
            {
                return;
            }

            // Smooths a copy of the inclusive range five times, then writes it back. Samples
            // outside the range are untouched and take no part in the average.
            List<float> subList = new List<float>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                subList.Add(data[i]);
            }

            //曲线光滑五次
            for (int j = 0; j < 5; j++)
            {
                CurveSmooth(subList, curveSmooth);
            }

            for (int i = startIndex; i <= endIndex; i++)
            {
                data[i] = subList[i - startIndex];
            }
        }

        //快速傅里叶变换
        private static void FFT(ref List<float> xinRe, ref List<float> xinIm, int N)
        {
            int i, j, L, k, b, p;
            int count;
            double angle;
            double WRstep, WIstep;
            double tmpr, tmpi, WR, WI;
            double sumr, sumi;
            double PAI = System.Math.PI;

            // Radix-2 FFT in place: butterflies on natural-order input, then a bit-reversal
            // reorder. N is log2 of the length. Lists shorter than 2^N are left unchanged.
            count = Convert.ToInt32(Math.Pow(2, N));
            if (xinIm.Count < count || xinRe.Count < count)
            {
                return;
            }

            //完成N级蝶形运算
            for (L = 0; L < N; L++)
            {
                // At each stage the butterfly span halves; for N=10, stage 0 has p 1024 and b 512.
                p = Convert.ToInt32(Math.Pow(2, N - L));        //蝶形运算的两结之间的距离
                b = p / 2;                             //蝶形运算的旋转因子的指数的变化量
                WR = 1;
                WI = 0;
                angle = PAI / b;
                WRstep = Math.Cos(angle);
                WIstep = -Math.Sin(angle);

                // 2^L个蝶形旋转因子一样(一个蝶形级的旋转因子)
                for (j = 0; j < b; j++)             //旋转因子乘以的数据的序号
                {
                    //完成（N-L）次蝶形运算
                    for (i = j; i < count; i += p)  //i为蝶形运算左边数据的序号
                    {    //vb为蝶形运算右边数据的序号
                        // The upper output is a+b and the lower is (a−b)·W. W advances by a
                        // rotation recurrence rather than a fresh cos/sin call.
                        int vb = i + b;
                        sumr = xinRe[i] + xinRe[vb];
                        sumi = xinIm[i] + xinIm[vb];
                        tmpr = xinRe[i] - xinRe[vb];
                        tmpi = xinIm[i] - xinIm[vb];
                        xinRe[vb] = Convert.ToSingle(tmpr * WR - tmpi * WI);
                        xinIm[vb] = Convert.ToSingle(tmpr * WI + tmpi * WR);
                        xinRe[i] = Convert.ToSingle(sumr);
                        xinIm[i] = Convert.ToSingle(sumi);                       
                    }
                    tmpr = WR * WRstep - WI * WIstep;      /**< 更新旋转因子 */
                    tmpi = WR * WIstep + WI * WRstep;
                    WR = tmpr;
                    WI = tmpi;                   //递推式表示数数的旋转因子
                }
            }

            // Bit-reversal using a 1-based mirrored counter k, whose top bit is count/2. Swapping
            // only when i <= k moves each pair once.
            j = count / 2;
            int mCount = count - 1;
            k = 1;
            for (i = 1; i <= mCount; i++)      /**< 倒序数 */
            {
                if (i <= k)                     /**< 该操作是为了避免重做已经有的数 */
                {
                    tmpr = xinRe[k - 1];
                    tmpi = xinIm[k - 1];
                    xinRe[k - 1] = xinRe[i - 1];
                    xinIm[k - 1] = xinIm[i - 1];
                    xinRe[i - 1] = Convert.ToSingle(tmpr);
                    xinIm[i - 1] = Convert.ToSingle(tmpi);
                }
                p = j;
                while (p < k)
                {
                    k -= p;
                    p = p / 2;
                }
                k += p;
            }
        }

        public static void GetSpectrumData(List<float> listY, ref List<float> specData, float cycle, int refineIndex)
        {
            List<float> xinRe = new List<float>();
            List<float> xinIm = new List<float>();

            // Keeps every refineIndex-th sample, removes their mean and zero-pads back to the
            // original length. It then runs a 1024-point FFT and appends, without clearing, Count
            // entries to specData: the magnitude/512 of bins below 512, and zeros after.
            int waveDataNum = listY.Count;
            int i;
            float average = 0.0f;

            // 粗化数据
            for (i = 0; i < waveDataNum / refineIndex; i++)
            {
                xinRe.Add(listY[i * refineIndex]);
                average += xinRe[i];
                xinIm.Add(0.0f);
            }
            // Multiplying by refineIndex and dividing by Count gives the mean of the kept samples.
            // For Count 1024 and refineIndex 2, the sum is divided by 512.
            average *= refineIndex;
            average /= waveDataNum;
            if (refineIndex > 1)
            {
                for (i = waveDataNum / refineIndex; i < waveDataNum; i++)
                {
                    xinRe.Add(0f);
                    xinIm.Add(0.0f);
                }
            }

            // 消去数据平均值
            for (i = 0; i < waveDataNum / refineIndex; i++)
            {
                xinRe[i] -= average;
            }

            // The transform runs only if the lists hold at least 1024 values, which means
            // listY.Count ≥ 1024.
            FFT(ref xinRe, ref xinIm, 10);

            for (i = 0; i < waveDataNum; i++)
            {
                if (i < 512)
                {
                    specData.Add(Convert.ToSingle(Math.Sqrt(
                        xinRe[i] * xinRe[i] + xinIm[i] * xinIm[i]) / 512));
                }
                else
                {
                    specData.Add(0);
                }
            }
        }

        public static T Clone<T>(T RealObject)
        {
            // Deep copy by a DataContractSerializer round trip through memory. The fifth argument
            // (true) preserves object references, so shared references and cycles survive. T must
            // be serializable by this serializer.
            using (Stream objectStream = new MemoryStream())
            {
                //利用 System.Runtime.Serialization序列化与反序列化完成引用对象的复制  
                DataContractSerializer serializer = new DataContractSerializer(typeof(T), null, int.MaxValue, false, true, null);
                serializer.WriteObject(objectStream, RealObject);
                // The stream must be rewound before reading back what was just written.
                objectStream.Seek(0, SeekOrigin.Begin);
                return (T)serializer.ReadObject(objectStream);
            }
        }

    }
}
