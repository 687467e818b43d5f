/*
 * Names each way a Users request can fail, carried back as one fault value.
 */
namespace Telravex.Acs.Services.Messages.Users
{
    /// <summary>What goes wrong in the Users area.</summary>
    public class UsersFault
    {
        public enum FaultDetail
        {
            UserNotFound,
            RoleNotFound,
            DuplicateRoleName,
            InvalidAnswer,
            InvalidPassword,
            DuplicateUserName
        }

        /// <summary>
        /// Unset, this reads as UserNotFound, the zero member.
        /// </summary>
        public FaultDetail Error { get; set; }
    }
}
