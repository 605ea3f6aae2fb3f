/*
 * Runs one request and reply over TCP. NetConnect stores the target, message and timeout, then
 * starts NetTCPConnect on a free slot of a 10-thread pool. A successful connect sets gNetStatus to
 * 2. Update then opens the stream, sends the message as ASCII, sets status 3 and starts
 * NetReceiveData. That method appends incoming text to gNetReceiveStr until it contains PubF.gInd,
 * then calls NetClose, which sets gNetFinish and status 0. Update also enforces the timeout.
 * gNetError records the stage that failed: 1 connect, 2 send, 3 receive. Update only runs on an
 * instance placed in a scene.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

[Serializable]
public class NetF : MonoBehaviour
{
    [NonSerialized]
    public static TcpClient gNetSocket;
    [NonSerialized]
    public static NetworkStream gNetStream;
    [NonSerialized]
    public static string gNetIP = string.Empty;
    [NonSerialized]
    public static int gNetPort;
    [NonSerialized]
    public static string gNetSendMsg = string.Empty;
    [NonSerialized]
    public static float gNetTimeout;
    [NonSerialized]
    public static int gNetStatus;
    [NonSerialized]
    public static int gNetError;
    [NonSerialized]
    public static bool gNetFinish;
    [NonSerialized]
    public static float gNetTimeInterval;
    [NonSerialized]
    public static string gNetReceiveStr = string.Empty;
    [NonSerialized]
    public static int gNetConnectStatus;
    [NonSerialized]
    public static Thread gThreadRecData;
    /// <summary>
    /// Pool of connect threads. gThreadNo is the slot of the latest request, which lets a thread
    /// from an earlier request tell that it has been replaced.
    /// </summary>
    [NonSerialized]
    public static Thread[] gThread = new Thread[10];
    [NonSerialized]
    public static int gThreadNo;

    public static void NetConnect(string lIPAddress, int lPort, string lSendMsg, float lTimeout)
    {
        gNetFinish = false;
        gNetStatus = 1;
        gNetIP = lIPAddress;
        gNetPort = lPort;
        gNetSendMsg = lSendMsg;
        gNetTimeout = lTimeout;
        gNetError = 0;
        gNetReceiveStr = string.Empty;
        gNetTimeInterval = 0;
        gThreadNo = -1;
        // Takes the first empty or finished slot and stops there. With all 10 busy, gThreadNo
        // stays -1 and no thread starts.
        for (int i = 0; i < gThread.Length; i++)
        {
            if (gThread[i] == null)
            {
                gThreadNo = i;
                break;
            }
            else if (!gThread[i].IsAlive)
            {
                gThreadNo = i;
                break;
            }
            // Each busy slot passed adds 5 to the timeout; finding slot 2 free after two busy
            // slots adds 10.
            gNetTimeout += 5;
        }
        if (gThreadNo >= 0 && gThreadNo < gThread.Length)
        {
            gThread[gThreadNo] = new Thread(new ThreadStart(NetTCPConnect));
            gThread[gThreadNo].Start();
        }
    }

    public static void NetTCPConnect()
    {
        int lTempThreadNo = 0;
        try
        {
            Debug.Log("NetConnect 4=" + gNetIP + "/" + PubF.CStr(gNetPort));
            // The thread finds its own slot so it only writes shared state while it is still the
            // current request.
            lTempThreadNo = Array.IndexOf(gThread, Thread.CurrentThread);
            // The constructor connects right away and throws if it fails, which leads to the catch
            // below.
            TcpClient lSocket = new TcpClient(gNetIP, gNetPort);
            // A socket from a replaced request is closed without touching the shared fields.
            if (lSocket.Connected && gThreadNo == lTempThreadNo)
            {
                gNetSocket = lSocket;
                gNetStatus = 2;
            }
            else
            {
                Debug.Log("Error 1");
                lSocket.Close();
                if (gThreadNo == lTempThreadNo)
                {
                    gNetError = 1;
                    NetClose();
                }
            }
        }
        catch (Exception)
        {
            Debug.Log("Connection Error 2");
            if (lTempThreadNo == gThreadNo)
            {
                Debug.Log("Connection Error=" + lTempThreadNo);
                gNetError = 1;
                NetClose();
            }
            else
                Debug.Log("Connection Err2=" + lTempThreadNo);
        }
    }

    public static void NetClose()
    {
        if (gNetStream != null) gNetStream.Close();
        if (gNetSocket != null) gNetSocket.Close();
        // Setting gNetFinish also ends the receive loop in NetReceiveData.
        gNetFinish = true;
        gNetStatus = 0;
    }

    public void Update()
    {
        if (gNetStatus > 0)
        {
            try
            {
                gNetTimeInterval += Time.deltaTime;
                // gNetTimeInterval adds up frame time in seconds, and the error code depends on
                // the stage that ran out of time.
                if (gNetTimeInterval > gNetTimeout)
                {
                    if (gNetStatus == 1)
                    {
                        Debug.Log("Error 3");
                        gNetError = 1;
                        gThread[gThreadNo].Abort();
                    }
                    else if (gNetStatus == 2)
                    {
                        Debug.Log("Error 4");
                        gNetError = 2;
                    }
                    else if (gNetStatus == 3)
                    {
                        Debug.Log("Error 5");
                        gNetError = 3;
                        Debug.Log("Receive Data Abort!");
                        gThreadRecData.Abort();
                    }
                    NetClose();
                }
                else
                {
                    if (gNetStatus == 2)
                        if (gNetSocket.Connected)
                        {
                            gNetStream = gNetSocket.GetStream();
                            gNetStream.ReadTimeout = 5000;
                            // Resets the clock so the reply gets its own full timeout window after
                            // sending.
                            gNetTimeInterval = 0;
                            Byte[] lByte = Encoding.ASCII.GetBytes(gNetSendMsg);
                            gNetStream.Write(lByte, 0, lByte.Length);
                            gNetStatus = 3;
                            gThreadRecData = new Thread(new ThreadStart(NetReceiveData));
                            gThreadRecData.Start();
                        }
                        else
                        {
                            gNetError = 2;
                            NetClose();
                        }
                }
            }
            catch (Exception)
            {
                // Any failure while polling is logged under the current stage, and the connection
                // is closed.
                if (gNetStatus == 1)
                    gNetError = 1;
                else if (gNetStatus == 2)
                    gNetError = 2;
                else if (gNetStatus == 3)
                {
                    Debug.Log("Error 8");
                    gNetError = 3;
                }
                NetClose();
            }
        }
    }

    public void NetReceiveData()
    {
        int i, lbytearray;
        String Rdata = null;
        Byte[] lByte = new Byte[1024];
        try
        {
            // Polls until the terminator appears or the connection is closed elsewhere. It reads
            // only when data is waiting.
            while (PubF.inStr(gNetReceiveStr, PubF.gInd) <= 0 && !gNetFinish)
                if (gNetSocket.Connected && gNetStream.DataAvailable)
                {
                    lbytearray = gNetStream.Read(lByte, 0, lByte.Length);
                    Rdata = string.Empty;
                    for (i = 0; i < lbytearray; i++)
                        Rdata = Rdata + Encoding.ASCII.GetString(lByte, i, 1);
                    gNetReceiveStr = gNetReceiveStr + Rdata;
                    // Once the whole reply holds the terminator, closing sets gNetFinish so the
                    // loop exits and the caller can read gNetReceiveStr.
                    if (PubF.inStr(gNetReceiveStr, PubF.gInd) > 0)
                    {
                        NetClose();
                        Debug.Log("Finish -" + gNetStatus + "/" + gNetReceiveStr);
                        if (gNetFinish == true) Debug.Log("Finish - gNetFinish");
                    }
                }
        }
        catch (Exception)
        {
            Debug.Log("Receive Data Error!");
            gNetError = 3;
            NetClose();
        }
    }
}
