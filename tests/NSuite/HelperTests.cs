/*
 * Checks NSuite's static helpers with fixed inputs: the reversible saved-login encoding, pinyin
 * codes, area-code splitting and carrier lookup by prefix. No test shares state with another.
 */
using System;
using AreaCode;
using NSuite;
using NSuite.SmsManage;
using Xunit;

namespace Tests.NSuiteCore
{
    /// <summary>
    /// Rules of NSuite's plain helpers: the saved-login encoding, pinyin codes, area codes and
    /// carrier prefixes.
    /// </summary>
    public class HelperTests
    {
        [Fact]
        public void SavedLoginFieldRoundTripsAndIsNotPlain()
        {
            // The encoded text must differ from the input, yet decode back exactly, Chinese
            // characters included.
            string encoded = Functions.pwd_encode("密码abc123");
            Assert.NotEqual("密码abc123", encoded);
            Assert.Equal("密码abc123", Functions.pwd_decode(encoded));
        }

        [Fact]
        public void DecodingTextThatWasNotEncodedGivesEmpty()
        {
            // Neither helper throws on bad input: undecodable text and a null input both give an
            // empty string.
            Assert.Equal(string.Empty, Functions.pwd_decode("not base64 !"));
            Assert.Equal(string.Empty, Functions.pwd_encode(null));
        }

        [Fact]
        public void PinyinCodeTakesInitialsAndKeepsLettersAndDigits()
        {
            // atoPYM keeps one upper-case initial per character, so "张三1a" gives "ZS1A", with the
            // digit kept and the letter upper-cased; Convert spells out full lower-case pinyin
            // instead.
            Assert.Equal("ZS1A", Functions.atoPYM("张三1a"));
            Assert.Equal("zhangsan1a", Functions.Convert("张三1a"));
        }

        [Fact]
        public void AreaCodeIsCutOffTheNumber()
        {
            string beijing = "01062345678";
            // GetAreaString returns the area code and, through ref, leaves only the local number;
            // the code may have three digits (010) or four (0571).
            Assert.Equal("010", AreaCodeUtil.GetAreaString(ref beijing));
            Assert.Equal("62345678", beijing);

            string hangzhou = "057187654321";
            Assert.Equal("0571", AreaCodeUtil.GetAreaString(ref hangzhou));
            Assert.Equal("87654321", hangzhou);
        }

        [Fact]
        public void MobileWithDialledZeroLosesOnlyTheZero()
        {
            string mobile = "013912345678";
            // A mobile dialled with a leading 0 has no area code and loses only the zero; a number
            // without a leading zero stays unchanged.
            Assert.Equal(string.Empty, AreaCodeUtil.GetAreaString(ref mobile));
            Assert.Equal("13912345678", mobile);

            string local = "8001";
            Assert.Equal(string.Empty, AreaCodeUtil.GetAreaString(ref local));
            Assert.Equal("8001", local);
        }

        [Fact]
        public void CarrierFollowsThePrefix()
        {
            Assert.Equal(MobileType.ChinaMobile, MobileNumberHelper.GetMobileTypeByNumber("+8613812345678"));
            Assert.Equal(MobileType.ChinaUnicom, MobileNumberHelper.GetMobileTypeByNumber("18612345678"));
            Assert.Equal(MobileType.ChinaTelecom, MobileNumberHelper.GetMobileTypeByNumber("18912345678"));
            Assert.Equal(MobileType.Other, MobileNumberHelper.GetMobileTypeByNumber("01062345678"));
        }
    }
}
