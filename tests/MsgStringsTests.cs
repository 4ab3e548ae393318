/*
 * Tests that MsgStrings serves its neutral texts through typed getters and through ResourceManager
 * lookups by key. They also check that every $L("KEY") reference inside a text names an existing
 * key, and that a culture with no satellite falls back to the neutral texts. MsgStrings.Culture is
 * static shared state, so the culture test resets it in finally.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Fennero.Ftrans.UTBP.Localization;
using Xunit;

public class MsgStringsTests
{
    [Fact]
    public void TypedGettersReturnTheNeutralTexts()
    {
        Assert.Equal("记住登录信息", MsgStrings.Login_Remenber);
        // Equal compares exactly, so the trailing space belongs to the stored text.
        Assert.Equal("连接中 ", MsgStrings.TaskStatus_connecting);
        Assert.Equal("<$T>任务数量超出限制", MsgStrings.TaskCreate_error);
        Assert.StartsWith("版本 V5.5.4.0 \n        \n关于UC-TBP\n        特色功能：", MsgStrings.About);
    }

    [Fact]
    public void EveryGetterFindsItsKey()
    {
        var getters = typeof(MsgStrings).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string)).ToList();
        // Pinning the count means adding or removing a getter fails here until this number is
        // updated.
        Assert.Equal(200, getters.Count);
        Assert.Empty(getters.Where(p => p.GetValue(null) == null).Select(p => p.Name));
    }

    [Fact]
    public void KeyReferencesResolveAndUnknownKeysGiveNull()
    {
        // Passing tryParents false loads only the invariant set, so no parent-culture entries are
        // added.
        var texts = MsgStrings.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false)
            .Cast<DictionaryEntry>().Select(e => (string)e.Value);
        // The regex captures the word-character key inside each $L("...") reference.
        var keys = texts.SelectMany(t => Regex.Matches(t, "\\$L\\(\"(\\w+)\"\\)").Select(m => m.Groups[1].Value)).ToList();
        Assert.Contains("ErrorCode", keys);
        Assert.All(keys, k => Assert.NotNull(MsgStrings.ResourceManager.GetString(k)));
        Assert.Equal("密码", MsgStrings.ResourceManager.GetString("Password"));
        Assert.Null(MsgStrings.ResourceManager.GetString("No_Such_Key"));
    }

    [Fact]
    public void CultureWithoutSatelliteFallsBackToNeutralTexts()
    {
        try
        {
            MsgStrings.Culture = new CultureInfo("en-US");
            Assert.Equal("取消", MsgStrings.Cancel);
        }
        finally
        {
            MsgStrings.Culture = null;
        }
        Assert.Null(MsgStrings.Culture);
    }
}
