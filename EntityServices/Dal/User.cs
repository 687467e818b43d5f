namespace Telravex.Acs.Dal
{
    /// <summary>A login: its name, e-mail, password hash and the hash of the answer to its secret question.</summary>
    public class User
    {
        public long Id { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public string PasswordHash { get; set; }

        public long? SecretQuestionId { get; set; }

        public string SecretAnswerHash { get; set; }
    }

    /// <summary>A role that users are given.</summary>
    public class Role
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A role that a user has.</summary>
    public class UserRole
    {
        public long Id { get; set; }

        public long UserId { get; set; }

        public long RoleId { get; set; }
    }

    /// <summary>A named value kept for a customer.</summary>
    public class CustomerProperty
    {
        public long Id { get; set; }

        public long CustomerId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
