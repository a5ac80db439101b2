/*
 * Checks the conversion helpers the forms use and the numeric values of SubjectType members.
 * Empty, null or unparsable values fall back to zero, an empty string, false or a given default.
 * Text encrypted after StringHelper.SetDEncryptKey decrypts back through both TypeConvert and
 * VariableHelper.
 */
using System;
using CL.DBUtility;
using CL.Entity;
using CL.Utility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Conversions, the stored-value encoding and the subject type ids the forms rely on.
    /// </summary>
    public class UtilityTests
    {
        /// <summary>
        /// Surrounding spaces are trimmed and a decimal loses its fraction, so 7.9 becomes 7. Empty
        /// or unparsable text gives 0.
        /// </summary>
        public static readonly TheoryData<object, int> IntValues = new TheoryData<object, int>
        {
            { null, 0 }, { DBNull.Value, 0 }, { "abc", 0 }, { "", 0 }, { " 12 ", 12 }, { 7.9m, 7 }, { 3L, 3 }
        };

        [Theory]
        [MemberData(nameof(IntValues))]
        public void ToIntFallsBackToZeroOnNullAndBadText(object value, int expected)
        {
            Assert.Equal(expected, TypeConvert.ToInt(value));
        }

        [Fact]
        public void ConversionsGiveDefaultsForEmptyValues()
        {
            // The second argument is returned in place of the zero or empty result.
            Assert.Equal(150, TypeConvert.ToInt("", 150));
            Assert.Equal(140m, TypeConvert.ToDecimal(DBNull.Value, 140));
            Assert.Equal(0.5m, TypeConvert.ToDecimal("0.5", 1));
            Assert.Equal("", TypeConvert.ToString(DBNull.Value));
            Assert.Equal("", TypeConvert.ToString(null));
            Assert.False(TypeConvert.ToBool(DBNull.Value));
            Assert.True(TypeConvert.ToBool("True"));
            Assert.True(TypeConvert.ToBool(1));
            Assert.False(TypeConvert.ToBool("0"));
            // A single-digit month, day or hour is padded to two digits.
            Assert.Equal("2024-03-05 08:09:10", TypeConvert.ToDateTimeString("2024-3-5 8:09:10"));
            // 08:00 to 09:30 is 90 minutes.
            Assert.Equal(90, TypeConvert.DateDiff(TypeConvert.DatePartEnum.Minute, "2024-03-05 08:00", "2024-03-05 09:30"));
            Assert.Equal(150, "x".ToInt(150));
        }

        [Fact]
        public void EncodingRoundTrips()
        {
            // The key must be set before encrypting, because both decryption helpers read the text
            // back with it.
            StringHelper.SetDEncryptKey("<decrypt-key>");
            string cipher = TypeConvert.EncryptToString("第1题：<b>答案</b> A");

            Assert.NotEqual("第1题：<b>答案</b> A", cipher);
            Assert.Equal("第1题：<b>答案</b> A", TypeConvert.DecryptToString(cipher));
            Assert.Equal("第1题：<b>答案</b> A", VariableHelper.DecryptToString(cipher));
            Assert.Equal("<encrypted-connection-value>", TypeConvert.DecryptToString("<encrypted-connection-value>"));
            // DBNull decrypts to an empty string, matching the ToString conversions.
            Assert.Equal("", VariableHelper.DecryptToString(DBNull.Value));
        }

        [Fact]
        public void SubjectTypeIdsMatchTheDatabase()
        {
            // The array order is the id stored in the database, so the member at index 0 to 6 must
            // have that same value.
            SubjectType[] paperTypes = { SubjectType.TrueOrFalse, SubjectType.Complete, SubjectType.Judge, SubjectType.Blank,
                SubjectType.Discuss, SubjectType.ShortSelect, SubjectType.Multiple };
            for (int id = 0; id < paperTypes.Length; id++)
            {
                Assert.Equal(id, (int)paperTypes[id]);
            }
            Assert.Equal(-1, (int)SubjectType.None);
            // Several members are aliases with equal values, so an id parsed from text maps onto
            // whichever alias is named.
            Assert.Equal(SubjectType.单选题, (SubjectType)TypeConvert.ToInt("0"));
            Assert.Equal(SubjectType.Single, SubjectType.singleselect);
            Assert.Equal(SubjectType.MultiChoose, SubjectType.多选题);
            Assert.Equal(SubjectType.JudgeRight, SubjectType.判断题);
            Assert.Equal(SubjectType.trueorfalse, SubjectType.判断题);
        }
    }
}
