/*
 * Round-trips command 5 and "hello": the static and instance EncodeJson must give the same JSON,
 * and DecodeJson must restore both fields.
 */
using UnityForAndroid;
using Xunit;

public class HeaderTests
{
    [Fact]
    public void EncodeThenDecodeGivesBackCmdAndData()
    {
        string json = Header.EncodeJson(5, "hello");
        Assert.Equal(json, new Header(5, "hello").EncodeJson());

        Header header = Header.DecodeJson(json);
        Assert.Equal(5, header.Cmd);
        Assert.Equal("hello", header.Data);
    }
}
