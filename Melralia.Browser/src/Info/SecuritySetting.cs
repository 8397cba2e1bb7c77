/*
 * Defines a limit count enumeration from none to five, and the password mix rules, from no mixing
 * to letters combined with digits or special characters.
 */
using System.Xml.Serialization;

namespace Melralia.Browser.Info
{
    internal enum LimiteSecurityInput
    {
        NONE,
        ONE,
        TWO,
        THREE,
        FOUR,
        FIVE
    }

    internal enum PasswordMixType
    {
        NONE,                                 // 조합하지 않음
        UppercaseAndNumber,                   // 영대문자+숫자
        UppercaseAndSpecialCharacter,         // 영대문자+특수문자
        LowercaseAndNumber                    // 영소문자+숫자
    }
}
