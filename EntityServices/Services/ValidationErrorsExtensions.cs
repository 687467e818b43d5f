namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Services.Faults;

    /// <summary>Checks a request against the DataAnnotations attributes of its type.</summary>
    public static class ValidationErrorsExtensions
    {
        /// <summary>
        /// Throws the validation fault that lists each broken rule, where the request of type T breaks any.
        /// The request is taken as object: the accessors look the method up by (request type, string), which
        /// matches no parameter of the open type T.
        /// </summary>
        public static void ValidateRequest<T>(object request, string typeName)
        {
            List<string> errors = new List<string>();
            if (request == null)
            {
                errors.Add("The request is required.");
            }
            else
            {
                List<ValidationResult> results = new List<ValidationResult>();
                Validator.TryValidateObject(request, new ValidationContext(request), results, true);
                foreach (ValidationResult result in results)
                {
                    errors.Add(result.ErrorMessage);
                }
            }

            if (errors.Count > 0)
            {
                throw FaultsAssembler.MakeValidationFaultException(new Telravex.Exceptions.ValidationException(typeName, errors));
            }
        }
    }
}
