/*
 * Gives tests read access to the static string fields of the
 * Telravex.Acs.EntityServices.Namespaces type through MSTest's reflection helpers instead of
 * direct references. The static constructor binds m_privateType to that type by assembly-qualified
 * name before any member is used. Every static property then reads one field through it by name
 * and casts the result to string. AttachShadow wraps an existing object in a PrivateObject bound
 * to the same type, so instance calls through BaseShadow reach that object, while the static
 * properties need no instance at all.
 */
namespace Telravex.Acs.EntityServices
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;



    /// <summary>
    /// Accesses internal members of type: Namespaces
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.EntityServices.Namespaces")]
    public class Namespaces_Accessor : BaseShadow
    {
        /// <summary>
        /// The shadowed type.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Namespaces_Accessor"/> class.
        /// </summary>
        /// <param name="targetInstance">The target instance.</param>
        public Namespaces_Accessor(PrivateObject targetInstance) :
            base(targetInstance)
        {
        }

        /// <summary>
        /// Initializes the <see cref="Namespaces_Accessor"/> class.
        /// </summary>
        static Namespaces_Accessor()
        {
            m_privateType = new PrivateType(@"Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.EntityServices.Namespaces"); 
        }
        
        /// <summary>
        /// Gets the type of the shadows.
        /// </summary>
        /// <value>The type of the shadows.</value>
        public static PrivateType ShadowedType
        {
            get
            {
                // Returns the same PrivateType the properties read through, so a test can reach
                // other static members of the shadowed type directly.
                return m_privateType;
            }
        }

        /// <summary>
        /// Attaches the shadow.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public static Namespaces_Accessor AttachShadow(object obj)
        {
            // The PrivateObject is bound to m_privateType rather than to obj's runtime type, so
            // member lookups go to the Namespaces type.
            return new Namespaces_Accessor(new PrivateObject(obj, m_privateType));
        }

        /// <summary>
        /// Each ShadowingAttribute argument repeats the field name that the getter passes to
        /// GetStaticField. Both must name the same field for this accessor to map onto its target.
        /// </summary>
        [ShadowingAttribute("EntityServices")]
        public static string EntityServices
        {
            get
            {
                // GetStaticField returns object, and the cast turns a null field into a null
                // result. If the field holds a value that is not a string, the cast throws
                // InvalidCastException.
                return (string)m_privateType.GetStaticField("EntityServices");
            }
        }

        [ShadowingAttribute("EntityServicesDto")]
        public static string EntityServicesDto
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDto");
            }
        }

        [ShadowingAttribute("EntityServicesDtoAffiliates")]
        public static string EntityServicesDtoAffiliates
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoAffiliates");
            }
        }

        [ShadowingAttribute("EntityServicesDtoContacts")]
        public static string EntityServicesDtoContacts
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoContacts");
            }
        }

        [ShadowingAttribute("EntityServicesDtoCurrency")]
        public static string EntityServicesDtoCurrency
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoCurrency");
            }
        }

        [ShadowingAttribute("EntityServicesDtoDepartments")]
        public static string EntityServicesDtoDepartments
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoDepartments");
            }
        }

        [ShadowingAttribute("EntityServicesDtoDiscounts")]
        public static string EntityServicesDtoDiscounts
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoDiscounts");
            }
        }

        [ShadowingAttribute("EntityServicesDtoOrders")]
        public static string EntityServicesDtoOrders
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoOrders");
            }
        }
        /// <summary>
        /// Like its neighbours, this property names its field twice: in the attribute and in the
        /// string passed to GetStaticField. Renaming the field means changing both strings, and
        /// callers use the property name, which is separate again.
        /// </summary>
        [ShadowingAttribute("EntityServicesDtoGiftRegistries")]
        public static string EntityServicesDtoGiftRegistries
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoGiftRegistries");
            }
        }

        [ShadowingAttribute("EntityServicesDtoProducts")]
        public static string EntityServicesDtoProducts
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoProducts");
            }
        }

        [ShadowingAttribute("EntityServicesDtoProductVariationPrices")]
        public static string EntityServicesDtoProductVariationPrices
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoProductVariationPrices");
            }
        }

        [ShadowingAttribute("EntityServicesDtoProductVariations")]
        public static string EntityServicesDtoProductVariations
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoProductVariations");
            }
        }

        [ShadowingAttribute("EntityServicesDtoPromotions")]
        public static string EntityServicesDtoPromotions
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoPromotions");
            }
        }

        [ShadowingAttribute("EntityServicesDtoShoppingCarts")]
        public static string EntityServicesDtoShoppingCarts
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoShoppingCarts");
            }
        }

        [ShadowingAttribute("EntityServicesDtoUsers")]
        public static string EntityServicesDtoUsers
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoUsers");
            }
        }

        [ShadowingAttribute("EntityServicesDtoShippingMethods")]
        public static string EntityServicesDtoShippingMethods
        {
            get
            {
                return (string)m_privateType.GetStaticField("EntityServicesDtoShippingMethods");
            }
        }

        [ShadowingAttribute("EntityServicesDtoCarriers")]
        public static string EntityServicesDtoCarriers
        {
            get
            {
                // The value is fetched by reflection on every get and never cached here, so a test
                // sees any change made to the field since its previous read.
                return (string)m_privateType.GetStaticField("EntityServicesDtoCarriers");
            }
        }

    }
}
