/*
 * Sends commands from Unity to an Android Java class. Each call packs the command and payload into
 * a JSON envelope, calls the Java static method U3dToSdk with it, and returns the Java reply
 * string. The probability variants first send command 9 to ask whether to always forward. If the
 * reply is not "YES", they send command 10 to get a percentage and forward only when a random draw
 * falls under it, returning "-1" otherwise. One shared instance is created lazily through
 * Instance.
 */
using System;
using UnityEngine;

namespace UnityForAndroid
{
    interface ISDK
    {
        string U3dToSdk(int cmd,object data);
        string U3dToSdkByProbability(int num,int cmd,object data);
    }

    public sealed class SDK : ISDK
    {
        private static SDK ins = null;

        private string JAVA_CLASS = "com.sdk.pub.Game";
        private AndroidJavaClass android = null;

        public SDK()
        {
            android = new AndroidJavaClass(JAVA_CLASS);
        }

        public static SDK Instance
        {
            get 
            {   
                if (ins == null)
                {
                    ins = new SDK();
                }
                Debug.Log("Instance=="+ins);
                return ins;
            }
        }

        public string U3dToSdk(int cmd,object data)
        {
            string jsonStr = Header.EncodeJson(cmd,data);
            Debug.Log("U3dToSdk send ----> jsonStr:" + jsonStr);
            if (android==null)
            {
                Debug.Log("U3dToSdk android is null");
                return "U3dToSdk android is null";
            }
            string result  = android.CallStatic<string>("U3dToSdk",jsonStr);
            Debug.Log("U3dToSdk return ----> jsonStr:" + result);
            return result;
        }

        public string U3dToSdkByProbability(int num,int cmd,object data)
        {
            string yn = U3dToSdk(9,0);
            if ("YES".Equals(yn))
            {
                return U3dToSdk(cmd,data);
            }
            string strNum = U3dToSdk(10,"int");
            // Convert.ToInt32 throws on a reply that is not an integer string, and turns a null
            // reply into 0.
            int iNum = Convert.ToInt32(strNum);
            // A negative reply keeps the num passed in by the caller as the rate.
            if (iNum>-1)
            {
                num = iNum;
            }
            // Integer division maps the percentage to 0..10, e.g. 35 becomes 3, letting ran values
            // 0 to 2 through, three of ten.
            num = num/10;
            System.Random r = new System.Random();
            // Draws 0..9, so num of 10 or more always forwards and 0 or less never does.
            int ran = r.Next(0,10);
            if (ran<num)
            {
                return U3dToSdk(cmd,data);
            }

            // Logs the envelope that was held back and the "-1" result.
            Debug.Log("U3dToSdk return ----> jsonStr:" + Header.EncodeJson(cmd,data) + ",result:" + "-1");
            return "-1";
        }

        public string U3dToSdkByProbability(int cmd,object data)
        {
            string yn = U3dToSdk(9,0);
            if ("YES".Equals(yn))
            {
                return U3dToSdk(cmd,data);
            }
            string strNum = U3dToSdk(10,"int");
            int iNum = Convert.ToInt32(strNum);
            // With no caller fallback here, a rate reply below 10, including a negative one, ends
            // up 0 or less, so the command is never forwarded.
            iNum = iNum/10;
            System.Random r = new System.Random();
            int ran = r.Next(0,10);
            if (ran<iNum)
            {
                return U3dToSdk(cmd,data);
            }

            Debug.Log("U3dToSdk return ----> jsonStr:" + Header.EncodeJson(cmd,data) + ",result:" + "-1");
            return "-1";
        }
    }
}
