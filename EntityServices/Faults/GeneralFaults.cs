namespace Telravex.Acs.Services.Messages
{
    using System.Collections.Generic;

    /// <summary>The fault of an error that no area foresees.</summary>
    public class UnexpectedFault
    {
        public string Message { get; set; }
    }

    /// <summary>The fault of a request that breaks the rules of its type: each broken rule.</summary>
    public class ValidationFault
    {
        public List<string> Errors { get; set; }
    }
}
