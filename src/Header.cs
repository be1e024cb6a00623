/*
 * Wraps a command number and a payload object in one envelope and converts it to and from a JSON
 * string with the Prime31 Json helper, so each bridge call carries a single string.
 */
using Prime31;
using UnityEngine;

namespace UnityForAndroid
{
    public class Header
    {
        public int Cmd {get;set;}
        public object Data {get;set;}

        public Header(){}

        public Header(int cmd,object obj)
        {
            Cmd = cmd;
            Data = obj;
        }

        public string EncodeJson()
        {
            return Json.jsonEncode(this);
        }

        public static string EncodeJson(int cmd,object obj)
        {
            Header header = new Header(cmd,obj);
            return Json.jsonEncode(header);
        }

        public static Header DecodeJson(string jsonStr)
        {
            return Json.decode<Header>(jsonStr);
        }
    }
}
