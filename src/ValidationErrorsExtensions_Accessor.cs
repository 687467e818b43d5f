namespace Telravex.Acs.Services
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///This class is used to provide access to the following shadowed type(s): 
    ///    ValidationErrorsExtensions
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.ValidationErrorsExtensions")]
    public class ValidationErrorsExtensions_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every accessor of this class and used directly by the static ValidateRequest
        /// wrapper below.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// Runs before the first use of any member, so the static wrapper can rely on m_privateType
        /// being set.
        /// </summary>
        static ValidationErrorsExtensions_Accessor()
        {
            //Defer the loading of the shadowed type
            //we want to do this so that the ctor for 
            //PrivateType will not cause the assembly to be
            //loaded until the test engine calls GetShadowedType()
            m_privateType = (new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ValidationErrorsExtensions"));
        }

        /// <summary>
        ///Underlying type reference property
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the PrivateType used for all static calls into ValidationErrorsExtensions.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        ///Shadow constructor. Use this constructor if the target type is an instance method.
        ///</summary>
        /// <param name="target">Instance of the underlying type this<see cref="ValidationErrorsExtensions_Accessor"/>
        ///will shadow</param>
        /// <returns>A shadow accessor that can set and get internals from the target instance</returns>
        /// <remarks>For instance methods, a shadow accessor holds a reference to an instance of the 
        ///underlying type it shadows</remarks>
        public static ValidationErrorsExtensions_Accessor AttachShadow(object target)
        {
            // Used only when an instance is needed; ValidateRequest below is static and does not
            // go through this wrapper.
            return new ValidationErrorsExtensions_Accessor(new PrivateObject(target, m_privateType));
        }



        /// <summary>
        ///Shadow constructor. Wraps the given private object.
        ///</summary>
        /// <param name="privateObject">This parameter encapsulates the Invoke logic for
        ///private members</param>
        public ValidationErrorsExtensions_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        /// <summary>
        ///A wrapper for the private method.
        ///Method: ValidateRequest(The base method for the shadow to invoke).
        ///</summary>
        /// <param name="request">Request object containing requested property values.</param> 
        /// <param name="typeName">Request TypeName</param> 
        [ShadowingAttribute("ValidateRequest@2")]
        public static void ValidateRequest<T>(T request, string typeName)
        {
            // Static call: no target instance is involved, only m_privateType.
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            // GetTargetType maps T to the type the real method expects, so a shadow accessor type
            // given as T is looked up by its shadowed type.
            paramTypes[0] = GetTargetType(typeof(T));
            paramTypes[1] = typeof(string);
            // When the request is itself a shadow accessor, its wrapped Target is passed on
            // instead, because the real method cannot accept the accessor type. Any other value,
            // including null, is passed unchanged.
            paramValues[0] =((request as BaseShadow) != null ? ((BaseShadow)(object)request).Target : request);
            paramValues[1] = typeName;
            // The generic argument is mapped the same way, so it names the type the real method gets.
            Type[] generics = new Type[1]{GetTargetType(typeof(T))};
            m_privateType.InvokeStatic("ValidateRequest", paramTypes, paramValues, generics);
        }
    }
}
