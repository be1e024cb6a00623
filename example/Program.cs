/*
 * Takes a command number, payload and percentage from the arguments, then prints the SDK's plain
 * reply decoded as a Header and the results of sending by the given percentage and by the SDK's
 * own.
 */
using System;
using UnityForAndroid;

// Plays the game's part. Arguments: command number, payload, percentage.
public static class Program
{
    public static void Main(string[] args)
    {
        int cmd = int.Parse(args[0]);
        string payload = args[1];
        int percentage = int.Parse(args[2]);

        Header reply = Header.DecodeJson(SDK.Instance.U3dToSdk(cmd, payload));
        Console.WriteLine("reply Cmd: " + reply.Cmd + ", Data: " + reply.Data);
        Console.WriteLine("by probability " + percentage + ": " + SDK.Instance.U3dToSdkByProbability(percentage, cmd, payload));
        Console.WriteLine("by the SDK's probability: " + SDK.Instance.U3dToSdkByProbability(cmd, payload));
    }
}
