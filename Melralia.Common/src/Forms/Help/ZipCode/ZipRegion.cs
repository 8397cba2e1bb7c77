/*
 * An enum with a single member, Korean, which is zero and therefore also the default value.
 */
namespace Melralia.Common.Forms.Help.ZipCode
{
    /// 
    /// 우편번호 지역
    /// 
    public enum ZipRegion
    {
        Korean = 0
    }
}
