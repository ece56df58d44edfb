/*
 * Collects one fixed-length stereo recording for delay measurement and then slices it into
 * repeatTimes overlapping FFT frames. StartRecvAudioData arms the buffer, and RecvData is fed
 * incoming chunks until it returns true. GetMonoData then returns one frame per repetition and
 * channel. The two channel arrays are sized once in the constructor, and successive frames start
 * fftSize minus overlap times a quarter of fftSize apart.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class MeasDelayAudioDataBuffer
    {
        public MeasDelayAudioDataBuffer()
        {
            // Field initializers have already run, so this uses fftSize 32768 and 7 repeats. With
            // an integer overlap value k the length is 7*32768 - 6*k*8192; for example, k = 3
            // gives 81920 samples, exactly enough for 7 frames that start 8192 apart.
            _audioLengthToCalcDelay = _fftSize * _repeatTimes - (_repeatTimes - 1) * 
                (int)_overlap * _fftSize / 4;//实际录制音频的长度
            _audioDataBuffer = new float[AudioParams.AUDIO_CHANNELS][];
            for (int i = 0; i < AudioParams.AUDIO_CHANNELS; ++i)
            {
                _audioDataBuffer[i] = new float[_audioLengthToCalcDelay];
            }
        }

        #region private objects
        private bool _isRecvData = false;

        private int _repeatTimes = 7;//重复计算次数,如果修改计算次数该值也修改
        private MeasDelayOverlap _overlap = MeasDelayOverlap.Overlap_75Percent;
        //实际录制的音频长度 = repeatTimes * (fftSize - fftSize * ratio) + fftSize * ratio 用于相位谱重叠75%
        private int _fftSize = AudioParams.FFTSize_32K;//32768
        private int _audioLengthToCalcDelay;
        private int _recvDataLength;
        public float[][] _audioDataBuffer;
        #endregion

        #region public interface
        public int audioLength//返回实际录制的音频长度
        {
            get
            {
                return _audioLengthToCalcDelay;
            }
        }
        public int recvDataLength
        {
            get
            {
                return _recvDataLength;
            }
        }
        public int fftSize
        {
            get { return _fftSize; }
        }
        public int repeatTimes
        {
            get { return _repeatTimes; }
        }
        /// <summary>
        /// Does nothing while already receiving, so a second call does not restart a recording in
        /// progress.
        /// </summary>
        public void StartRecvAudioData()
        {
            if (!_isRecvData)
            {
                _recvDataLength = 0;
                _isRecvData = true;
            }
        }

        public void StopRecvAudioData()
        {
            _isRecvData = false;
            _recvDataLength = 0;
        }

        /// <summary>
        /// 从麦克风收集音频数据
        /// </summary>
        /// <param name="leftCh">左声道数据</param>
        /// <param name="rightCh">右声道数据</param>
        /// <param name="length">数据长度</param>
        /// <returns>true, 数据收集完成， false：数据收集未完成</returns>
        public bool RecvData(float[] leftCh, float[] rightCh, int length)
        {
            // When not armed, the call reports completion without storing anything.
            if (!_isRecvData)
                return true;

            // Chunks shorter than the whole recording are appended until the total is reached; a
            // chunk at least that long fills the buffer in one copy taken from its start.
            if (length < _audioLengthToCalcDelay)
            {
                #region recv data
                // The chunk still leaves the buffer short, so it is added whole, and false asks
                // for more data.
                if (_recvDataLength + length < _audioLengthToCalcDelay)//整个录音区间内接收的音频数据不完整
                {
                    Utility.CopyData2ArrayEnd(leftCh, _audioDataBuffer[(int)AudioChannel.LeftCh]);
                    Utility.CopyData2ArrayEnd(rightCh, _audioDataBuffer[(int)AudioChannel.RightCh]);
                    _recvDataLength += length;
                    return false;//无法计算延时
                }
                else//录音区间内接收的音频数据够用了
                {
                    // lessLength is the number of samples still missing; only that many are taken
                    // from the chunk and the rest is dropped, while a chunk of exactly that size
                    // is used whole.
                    int lessLength = _audioLengthToCalcDelay - _recvDataLength;
                    if (lessLength < length)
                    {
                        float[] tempLeft = new float[lessLength];
                        float[] tempRight = new float[lessLength];
                        System.Array.Copy(leftCh, tempLeft, lessLength);
                        System.Array.Copy(rightCh, tempRight, lessLength);
                        Utility.CopyData2ArrayEnd(tempLeft, _audioDataBuffer[(int)AudioChannel.LeftCh]);
                        Utility.CopyData2ArrayEnd(tempRight, _audioDataBuffer[(int)AudioChannel.RightCh]);
                    }
                    else
                    {
                        Utility.CopyData2ArrayEnd(leftCh, _audioDataBuffer[(int)AudioChannel.LeftCh]);
                        Utility.CopyData2ArrayEnd(rightCh, _audioDataBuffer[(int)AudioChannel.RightCh]);
                    }
                    // Filling the buffer also disarms it, so later RecvData calls return true
                    // without touching the data until StartRecvAudioData runs again.
                    _recvDataLength = this._audioLengthToCalcDelay;
                    _isRecvData = false;
                    return true;//可以进行延时计算
                }
                #endregion
            }//if (length < this._audioLengthToCalcDelay)
            else
            {
                #region recv data
                Array.Copy(leftCh, _audioDataBuffer[(int)AudioChannel.LeftCh], _audioLengthToCalcDelay);
                Array.Copy(rightCh, _audioDataBuffer[(int)AudioChannel.RightCh], _audioLengthToCalcDelay);
                _recvDataLength = this._audioLengthToCalcDelay;
                _isRecvData = false;
                return true;//可以进行延时计算
                #endregion
            }
        }

        public float[] GetMonoData(int index, AudioChannel channel)
        {
            // Indices at or above repeatTimes give null. Each frame starts at index times the hop,
            // so in the k = 3 example frame 6 covers samples 49152 to 81919, the end of the
            // buffer.
            if (index >= _repeatTimes)
                return null;

            int startIndex = (_fftSize - _fftSize / 4 * (int)_overlap) * index;
            int ch = (int)channel;
            // A new array is returned, so a caller can modify the frame without changing the
            // recording.
            float[] data = new float[_fftSize];

            Array.Copy(_audioDataBuffer[ch], startIndex, data, 0, _fftSize);

            return data;
        }

        public bool isRecvData
        {
            get
            {
                return _isRecvData;
            }
        }
        #endregion
    }//class MeasDelayAudioData
}//namespace renbeRen.AudioAnalysis
