/*
 * Sends commands over a transport that subclasses supply, and lets the caller wait until the reply
 * is complete. SendWait resets a shared signal, asks lmCommProtocol whether the command is a read,
 * clears old received bytes for reads, sends the bytes, then blocks up to the timeout. Subclasses
 * pass arriving bytes to AppendRecvData from their own receive thread. That method adds them to a
 * locked buffer and sets the signal once lmCommProtocol judges the bytes gathered so far a
 * complete reply of the expected kind.
 */
using System.Collections.Generic;
using System.Threading;

namespace lmComm
{
    public abstract class lmCommBase
    {
        #region Abstract Method

        public abstract bool Open(ref string err);
        public abstract void Close();
        protected abstract void Send(byte[] data);

        #endregion

        #region Constant

        const int DefWaitTime = 100;

        #endregion

        #region SendWait Method

        /// <summary>
        /// The timeout is in milliseconds. A value of zero or below sends without waiting. The
        /// method returns on the signal or on timeout, and it does not report which of the two
        /// happened.
        /// </summary>
        public void SendWait(byte[] data, int timeout = DefWaitTime)
        {
            // The reset comes before the send so that a signal left over from an earlier reply
            // cannot end this wait at once.
            responseEvent.Reset();

            cmdIsRead = lmCommProtocol.CmdIsRead(data);
            if (cmdIsRead)
            {
                // Clearing before a read keeps the reply check from seeing stale bytes. A write
                // leaves the earlier bytes in place.
                ClearRecvBuffer();
            }

            Send(data);

            if (timeout > 0)
            {
                responseEvent.WaitOne(timeout);
            }
        }


        #endregion

        #region Recv Method

        protected void AppendRecvData(byte[] data)
        {
            // The buffer is copied under the lock, so the protocol checks run on a snapshot while
            // the receive path can keep appending.
            List<byte> list = new List<byte>();
            lock (_recvBuffer)
            {
                _recvBuffer.AddRange(data);
                list.AddRange(_recvBuffer);
            }
            if (cmdIsRead)
            {
                if (lmCommProtocol.CheckReadResponseIsOk(list))
                {
                    // 如果是读指令, 检查响应是否完整, 完整的话, 则设置等待信号集, 调用方可以解除等待
                    responseEvent.Set();
                }
            }
            else
            {
                if (lmCommProtocol.CheckWriteResponseIsOk(list))
                {
                    responseEvent.Set();
                }
            }
        }

        public void ClearRecvBuffer()
        {
            lock (_recvBuffer)
            {
                _recvBuffer.Clear();
            }
        }

        #endregion

        #region Field

        private bool cmdIsRead;
        public List<byte> _recvBuffer = new List<byte>();
        /// <summary>
        /// An AutoResetEvent releases one waiter and then returns to unsignalled on its own.
        /// </summary>
        AutoResetEvent responseEvent = new AutoResetEvent(false);

        #endregion

    }
}
