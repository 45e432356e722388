/*
 * Parses a server-style answer with JSONConvert, reads values by key, writes parts and the whole
 * back as text, and checks that invalid input throws and that quotes and backslashes are escaped.
 */
using ElraTra.Common.JSON;
using Xunit;

namespace Tests.Core
{
    public class JsonTests
    {
        [Fact]
        public void ServerAnswerIsReadByKeyAndWrittenBack()
        {
            // The answer mixes a string, a bool, a number, an array, a nested object and a date,
            // so every value kind is read in one pass.
            string answer = "{\"returnCode\":\"00\",\"telSmsSendCustomized\":true,\"count\":3,\"needValidateSmsFuncs\":[\"a\",\"b\"],\"funcExt\":{\"x\":\"1\"},\"date\":\"2026-01-02T03:04:05\"}";
            JSONObject js = new JSONConvert().DeserializeObject(answer);

            Assert.Equal("00", js["returnCode"].ToString());
            Assert.True((bool)js["telSmsSendCustomized"]);
            // The date comes back as its original text, not as a reformatted date.
            Assert.Equal("2026-01-02T03:04:05", js["date"].ToString());
            JSONArray funcs = (JSONArray)js["needValidateSmsFuncs"];
            Assert.Equal(2, funcs.Count);
            // RawContent keeps the array's own text, quotes included.
            Assert.Equal("[\"a\",\"b\"]", funcs.RawContent);
            Assert.Equal("{\"x\":\"1\"}", new JSONConvert().SerializeObject((JSONObject)js["funcExt"]));

            // A serialize and parse round trip keeps the same keys in the same order.
            JSONObject back = new JSONConvert().DeserializeObject(new JSONConvert().SerializeObject(js));
            Assert.Equal(js.Keys, back.Keys);
        }

        [Fact]
        public void InvalidTextThrowsAndEscapeKeepsQuotesInside()
        {
            Assert.ThrowsAny<System.Exception>(() => new JSONConvert().DeserializeObject("not json"));
            // A top-level array also throws, so only an object is accepted at the root.
            Assert.ThrowsAny<System.Exception>(() => new JSONConvert().DeserializeObject("[1,2]"));
            // A backslash goes before each quote and each backslash: a"b\c becomes a\"b\\c.
            Assert.Equal("a\\\"b\\\\c", Global.EscapeEncode("a\"b\\c"));
        }
    }
}
