/*
 * Captures 16 kHz, 16-bit mono PCM through NAudio's WaveIn, writes it to a WAV file and appends
 * each block to waveBuffer. SetFileName must come before StartRec, because StartRec creates the
 * writer. StopRec stops capture and closes the file, and data events that arrive after that are
 * dropped. Locking the instance keeps closing the file and writing a block from overlapping.
 */
using System;
using NAudio.Wave;

namespace RibbonDemo
{
    /// <summary>
    /// 麦克风录音：16k 16位 单声道 PCM，写入wav文件并保存在waveBuffer
    /// </summary>
    public class NAudioRecorder
    {
        private WaveIn waveSource;
        private WaveFileWriter waveFile;
        private string fileName = "";

        //已录制的全部PCM数据
        public byte[] waveBuffer = new byte[0];

        public void SetFileName(string path)
        {
            fileName = path;
        }

        public void StartRec()
        {
            waveSource = new WaveIn(WaveCallbackInfo.FunctionCallback());
            waveSource.WaveFormat = new WaveFormat(16000, 16, 1);
            waveSource.DataAvailable += waveSource_DataAvailable;
            waveFile = new WaveFileWriter(fileName, waveSource.WaveFormat);
            waveSource.StartRecording();
        }

        public void StopRec()
        {
            if (waveSource != null)
            {
                waveSource.StopRecording();
                waveSource.Dispose();
                waveSource = null;
            }
            lock (this)
            {
                if (waveFile != null)
                {
                    waveFile.Dispose();
                    waveFile = null;
                }
            }
        }

        private void waveSource_DataAvailable(object sender, WaveInEventArgs e)
        {
            lock (this)
            {
                if (waveFile == null)
                {
                    return;
                }
                waveFile.Write(e.Buffer, 0, e.BytesRecorded);
                // Flushing after every block keeps the WAV header sizes up to date, so the file
                // can be read while recording goes on.
                waveFile.Flush();
                //换成新的数组，读取方总能拿到完整的数据
                byte[] buffer = new byte[waveBuffer.Length + e.BytesRecorded];
                Buffer.BlockCopy(waveBuffer, 0, buffer, 0, waveBuffer.Length);
                Buffer.BlockCopy(e.Buffer, 0, buffer, waveBuffer.Length, e.BytesRecorded);
                // At 32,000 bytes per second, each append copies everything recorded so far into a
                // new array.
                waveBuffer = buffer;
            }
        }
    }
}
