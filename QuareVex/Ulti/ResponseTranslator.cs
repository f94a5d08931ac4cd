/*
 * Maps a few fixed response texts to AppResource strings so that callers can show a resource
 * message; any unrecognised text passes through unchanged apart from spacing.
 */
using QuareVex.Resources;

namespace QuareVex.Ulti
{
    public static class ResponseTranslator
    {
        public static string TranslateResponse(this string cnString)
        {
            // Spaces are collapsed and trimmed before matching, so extra spaces do not prevent a
            // match. A null input throws here.
            cnString = cnString.ClearSpaces();

            switch (cnString)
            {
                case "应该晚至少5分钟！":
                    return AppResource.ScheduleShouldBe5MinLater;
                case "成功！":
                    return AppResource.Success;
                case "请求成员信息为空！":
                    return AppResource.NoConferenceMember;
                case "企业不存在":
                    return AppResource.ErrorEnterpriseDoesNotExist;
                case "员工时长已超出控制限额,不能发起呼叫":
                    return AppResource.UserLimitExceeded;
                default:
                    // Unmatched text is returned in its cleaned form, not exactly as it was
                    // received.
                    return cnString;
            }
        }
    }
}
