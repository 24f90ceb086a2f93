/*
 * Lists the UI languages with explicit values 0 to 9, each carrying its display name in a
 * Description attribute.
 */
using System.ComponentModel;

namespace Common.Enumerations
{
    public enum ELanguage
    {
        [Description("None")]
        None = 0,

        [Description("English")]
        English = 1,

		/// <summary>
		/// The description says Chinese while the member is SimpleChinese, so matching by
		/// description text differs from matching by name.
		/// </summary>
		[Description("Chinese")]
		SimpleChinese = 2,

		[Description("Japanese")]
		Japanese = 3,

		[Description("French")]
		French = 4,

		[Description("Spanish")]
		Spanish = 5,

		[Description("German")]
		German = 6,

		[Description("Korean")]
		Korean = 7,

		[Description("Russian")]
		Russian = 8,

		[Description("Arabic")]
		Arabic = 9

    }
}
