/*
 * Drives SDK.Instance against the Game stub, which echoes commands other than 9 and 10, so a send
 * comes back as the encoded envelope and a skipped send as "-1"; replies to commands 9 and 10
 * steer the probability sends.
 */
using System;
using com.sdk.pub;
using UnityForAndroid;
using Xunit;

// Game.Replies is shared state: each test puts back the replies it changed.
public class SDKTests : IDisposable
{
    public void Dispose()
    {
        Game.Replies[9] = "NO";
        Game.Replies[10] = "-1";
    }

    [Fact]
    public void U3dToSdkReturnsTheSdkReplyToTheEnvelope()
    {
        Assert.Equal(Header.EncodeJson(5, "hello"), SDK.Instance.U3dToSdk(5, "hello"));
    }

    [Fact]
    public void YesToCommand9AlwaysSends()
    {
        // A "YES" reply to command 9 sends even at -100 percent.
        Game.Replies[9] = "YES";
        Assert.Equal(Header.EncodeJson(5, "hello"), SDK.Instance.U3dToSdkByProbability(-100, 5, "hello"));
    }

    [Fact]
    public void NegativeReplyToCommand10KeepsCallersPercentage()
    {
        // With the default "-1" reply to command 10, the caller's percentage decides: 100 sends,
        // -100 skips.
        Assert.Equal(Header.EncodeJson(5, "hello"), SDK.Instance.U3dToSdkByProbability(100, 5, "hello"));
        Assert.Equal("-1", SDK.Instance.U3dToSdkByProbability(-100, 5, "hello"));
    }

    [Fact]
    public void ReplyToCommand10OverridesCallersPercentage()
    {
        // A numeric reply to command 10 replaces the caller's -100.
        Game.Replies[10] = "100";
        Assert.Equal(Header.EncodeJson(5, "hello"), SDK.Instance.U3dToSdkByProbability(-100, 5, "hello"));
        // 0 percent never sends: 200 draws, each of which would send one time in ten if it did.
        Game.Replies[10] = "0";
        for (int i = 0; i < 200; i++)
        {
            Assert.Equal("-1", SDK.Instance.U3dToSdkByProbability(100, 5, "hello"));
        }
    }

    [Fact]
    public void NonNumberReplyToCommand10Throws()
    {
        // The reply to command 10 is parsed as an integer, so a non-number throws.
        Game.Replies[10] = "many";
        Assert.Throws<FormatException>(() => SDK.Instance.U3dToSdkByProbability(100, 5, "hello"));
    }

    [Fact]
    public void SdkPercentageAloneDecidesTheSend()
    {
        // With no caller percentage, reply 100 sends, -100 skips, and -1 never sends across 200
        // draws.
        Game.Replies[10] = "100";
        Assert.Equal(Header.EncodeJson(5, "hello"), SDK.Instance.U3dToSdkByProbability(5, "hello"));
        Game.Replies[10] = "-100";
        Assert.Equal("-1", SDK.Instance.U3dToSdkByProbability(5, "hello"));
        Game.Replies[10] = "-1";
        for (int i = 0; i < 200; i++)
        {
            Assert.Equal("-1", SDK.Instance.U3dToSdkByProbability(5, "hello"));
        }
    }
}
