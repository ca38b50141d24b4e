/*
 * Email API choices; Api1 and Api2 take 0 and 1, then numbering jumps to 3.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EApiEmail
    {
        [Description("API 1")] Api1,
        [Description("API 2")] Api2,
        [Description("API 3")] Api3 = 3,
        [Description("API 4")] Api4 = 4,
    }
}
