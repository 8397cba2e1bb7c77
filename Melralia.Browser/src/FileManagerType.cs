/*
 * Enumerations for file handling and value formatting. FileType gives each managed file kind an
 * explicit numeric code. The Format enumerations cover insert or select mode, an up/down choice
 * and value categories such as quantity, money and date forms.
 */
using System;

namespace Melralia.Browser
{
    public enum FileType
    {
        NeoUser                 = 0x01,           // NeoSystem
        ClientConfig            = 0x02,           // Client Config File
        DataDictionary          = 0x03,           // 데이터 디사전
        MessageDictionary       = 0x04,           // 메세지 사전
        Object                  = 0x05,           // 객체 파일
        EMenu                   = 0x06,           // Emenu
        GMenu                   = 0x07,           // Gmenu
        Version                 = 0x08,           // Version
        Format                  = 0x09,           // Format
        /// <summary>
        /// Codes 0x01 to 0x09 run consecutively, but this member jumps to 0x15.
        /// </summary>
        ClientConfigObj         = 0x15,           // NeoOffice Config
    } 

    public enum FormatFgType
    {
        INSERT,
        SELECT
    }

    public enum FormatFgUpdownType
    {
        NOTUSED,
        HALF_UP,
        UP,
        DOWN
    }

    public enum FormatTpType
    {
        NONE,
        QUANTITY,
        UNIT_COST,
        MONEY,
        FOREIGN_UNIT_COST,
        FOREIGN_MONEY,
        EXCHANGE_RATE,
        YEAR_MONTH_DAY,
        YEAR_MONTH
    }
}
