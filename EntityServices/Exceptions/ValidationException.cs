namespace Telravex.Exceptions
{
    using System;
    using System.Collections.Generic;

    /// <summary>The base of the exceptions that the services raise for their callers.</summary>
    public class BaseException : Exception
    {
        public BaseException(string message) : base(message)
        {
        }
    }

    /// <summary>A request that breaks the rules of its type: names the type and lists each broken rule.</summary>
    public class ValidationException : BaseException
    {
        public ValidationException(string typeName, IList<string> errors)
            : base(typeName + " is not valid: " + string.Join(" ", errors))
        {
            TypeName = typeName;
            Errors = new List<string>(errors);
        }

        public string TypeName { get; private set; }

        public List<string> Errors { get; private set; }
    }
}
