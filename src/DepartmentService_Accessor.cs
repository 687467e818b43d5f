/*
 * Lets test code call the members of the DepartmentService type in the Telravex.Acs.EntityServices
 * assembly by reflection, through the IDepartmentService interface. A static constructor resolves
 * that type once into m_privateType, which all instances share. Each instance wraps a
 * PrivateObject, either passed to the constructor or built by AttachShadow around an existing
 * object. Every method packs its arguments and their declared types into two parallel arrays. It
 * then hands them, with the member name, to the inherited m_privateObject.Invoke and casts the
 * returned object to its own return type.
 */
namespace Telravex.Acs.Services {
    using System;
    using System.Collections.Generic;
    using Telravex.Acs.Services.Messages.Departments;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// The string is the full name of the type stood in for. Each method below carries its own name
    /// plus @ and its parameter count, as CreatePageUrl@3 for three parameters.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.DepartmentService")]
    public class DepartmentService_Accessor : BaseShadow, IDepartmentService {
        protected static PrivateType m_privateType;

        static DepartmentService_Accessor() {
            // This runs once, before the first use of the class. If the assembly display name or
            // the type name stops resolving, the exception comes out as
            // TypeInitializationException on the first use of this class, and every later use
            // fails the same way.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.DepartmentService");
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public DepartmentService_Accessor(PrivateObject privateObject) :
            base(privateObject) {
        }

        static public DepartmentService_Accessor AttachShadow(object target) {
            // Wraps an existing object with the shared type, so the methods below read and change
            // that object's state rather than a new instance's.
            return new DepartmentService_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("CreateDepartmentWithId@1")]
        public CreateDepartmentWithIdResponse CreateDepartmentWithId(CreateDepartmentWithIdRequest request) {
            // The type array picks the overload by declared parameter types. It must line up index
            // for index with the parameters array.
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(CreateDepartmentWithIdRequest);
            parameters[0] = request;

            // A null result passes through the cast as null. A result of any other type throws
            // InvalidCastException here.
            return ((CreateDepartmentWithIdResponse)(this.m_privateObject.Invoke("CreateDepartmentWithId", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetActiveDepartmentsBySearch@1")]
        public GetActiveDepartmentsBySearchResponse GetActiveDepartmentsBySearch(GetActiveDepartmentsBySearchRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetActiveDepartmentsBySearchRequest);
            parameters[0] = request;

            return ((GetActiveDepartmentsBySearchResponse)(this.m_privateObject.Invoke("GetActiveDepartmentsBySearch", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetByParent@1")]
        public GetByParentResponse GetByParent(GetByParentRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetByParentRequest);
            parameters[0] = request;

            return ((GetByParentResponse)(this.m_privateObject.Invoke("GetByParent", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetParents@1")]
        public GetParentsResponse GetParents(GetParentsRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetParentsRequest);
            parameters[0] = request;

            return ((GetParentsResponse)(this.m_privateObject.Invoke("GetParents", argumentTypes, parameters)));
        }

        [ShadowingAttribute("ReadDepartmentList@1")]
        public ReadDepartmentListResponse ReadDepartmentList(ReadDepartmentListRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(ReadDepartmentListRequest);
            parameters[0] = request;

            return ((ReadDepartmentListResponse)(this.m_privateObject.Invoke("ReadDepartmentList", argumentTypes, parameters)));
        }

        [ShadowingAttribute("CreatePageUrl@3")]
        public string CreatePageUrl(string name, long id, string key) {
            // The order must match the (string, long, string) signature being looked up. Swapping
            // two type entries would look for a different, possibly absent, overload.
            Type[] argumentTypes = new Type[3];
            Object[] parameters = new Object[3];
            argumentTypes[0] = typeof(string);
            argumentTypes[1] = typeof(long);
            argumentTypes[2] = typeof(string);
            parameters[0] = name;
            parameters[1] = id;
            parameters[2] = key;

            return ((string)(this.m_privateObject.Invoke("CreatePageUrl", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetDepartmentImageUrl@1")]
        public string GetDepartmentImageUrl(long imageId) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(long);
            parameters[0] = imageId;

            return ((string)(this.m_privateObject.Invoke("GetDepartmentImageUrl", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetDepartmentTranslation@2")]
        public List<GetDepartmentTranslationByShop> GetDepartmentTranslation(long shopId, long localeId) {
            Type[] argumentTypes = new Type[2];
            Object[] parameters = new Object[2];
            // Both parameters are long, so the type array cannot tell them apart. If shopId and
            // localeId traded places in the parameters array, the call would still resolve but
            // would run with the ids swapped.
            argumentTypes[0] = typeof(long);
            argumentTypes[1] = typeof(long);
            parameters[0] = shopId;
            parameters[1] = localeId;

            // The cast is to the concrete List type, so a result that is some other collection
            // throws InvalidCastException.
            return ((List<GetDepartmentTranslationByShop>)(this.m_privateObject.Invoke("GetDepartmentTranslation", argumentTypes, parameters)));
        }
    }
}
