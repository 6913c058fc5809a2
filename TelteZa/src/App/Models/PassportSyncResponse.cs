/*
 * Classes that Newtonsoft.Json fills from the JSON an OCR service returns. OcrRequestResponse
 * holds only the request id that clsIdfyOcr reads from its first POST and then polls with.
 * OcrDocumentDetails is one flat record covering several document kinds, with IssueDates and
 * DocumentValidity for sub-objects keyed by short codes. The classes hold values and have no
 * logic, so the mapping depends only on property names, declared types and JsonProperty
 * attributes.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;

namespace App.Models
{
    /// <summary>
    /// Only request_id is bound; by Newtonsoft.Json's default settings, any other keys in the reply
    /// are ignored. If the key is missing, request_id stays null, and concatenating it into the
    /// polling query yields an empty id.
    /// </summary>
    class OcrRequestResponse
    {
        private string request_idField;

        /// <summary>
        /// The lower-case property name is itself the JSON key; renaming it without adding a
        /// JsonProperty attribute would leave the value unbound.
        /// </summary>
        public string request_id
        {
            get
            {
                return this.request_idField;
            }
            set
            {
                this.request_idField = value;
            }

        }
    }




    /// <summary>
    /// Fields for several document types share one shape, so for any one document most properties
    /// stay null (or 0 for age) when their keys are absent. With no attributes, each snake_case
    /// property binds to the JSON key of the same name.
    /// </summary>
    class OcrDocumentDetails
    {
        /// <summary>
        /// The only value-typed field. An absent key leaves 0, and a JSON null makes
        /// deserialization throw because int cannot hold null. A quoted number such as "34" is
        /// converted to 34.
        /// </summary>
        private int ageField;

        /// <summary>
        /// Dates are kept as the raw JSON text; nothing here parses or checks their format.
        /// </summary>
        private string date_of_birthField;

        private string date_of_issueField;

        private string fathers_nameField;

        private string id_numberField;

        /// <summary>
        /// is_scanned and minor are strings rather than bools, so a JSON boolean arrives as text
        /// and has to be compared as a string.
        /// </summary>
        private string is_scannedField;

        private string minorField;

        private string name_on_cardField;

        private string pan_typeField;

        private string addressField;

        private string districtField;

        private string genderField;

        private string house_numberField;

        private string pincodeField;

        private string stateField;

        private string street_addressField;

        private string year_of_birthField;

        /// <summary>
        /// Typed as object because the JSON shape is not fixed. An object or array arrives as a
        /// JObject or JArray token and a plain value as a CLR primitive, so readers must check the
        /// runtime type before use.
        /// </summary>
        private object date_of_validityField;

        /// <summary>
        /// Nested objects are filled by the same deserialization call. A null or missing key leaves
        /// the reference null, so reading through issue_dates or validity needs a null check.
        /// </summary>
        private IssueDates issue_datesField;

        /// <summary>
        /// Bound from a JSON array of strings; stays null, not empty, when the key is absent.
        /// </summary>
        private System.Collections.Generic.List<string> typeField;

        private DocumentValidity validityField;


        public int age
        {
            get
            {
                return this.ageField;
            }
            set
            {
                this.ageField = value;
            }
        }


        public string date_of_birth
        {
            get
            {
                return this.date_of_birthField;
            }
            set
            {
                this.date_of_birthField = value;            }
        }


        public string date_of_issue
        {
            get
            {
                return this.date_of_issueField;
            }
            set
            {
                this.date_of_issueField = value;
            }
        }


        public string fathers_name
        {
            get
            {
                return this.fathers_nameField;
            }
            set
            {
                this.fathers_nameField = value;
            }
        }


        public string id_number
        {
            get
            {
                return this.id_numberField;
            }
            set
            {
                this.id_numberField = value;
            }
        }


        public string is_scanned
        {
            get
            {
                return this.is_scannedField;
            }
            set
            {
                this.is_scannedField = value;
            }
        }


        public string minor
        {
            get
            {
                return this.minorField;
            }
            set
            {
                this.minorField = value;
            }
        }


        public string name_on_card
        {
            get
            {
                return this.name_on_cardField;
            }
            set
            {
                this.name_on_cardField = value;
            }
        }


        public string pan_type
        {
            get
            {
                return this.pan_typeField;
            }
            set
            {
                this.pan_typeField = value;
            }
        }


        public string address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }


        public string district
        {
            get
            {
                return this.districtField;
            }
            set
            {
                this.districtField = value;
            }
        }


        public string gender
        {
            get
            {
                return this.genderField;
            }
            set
            {
                this.genderField = value;
            }
        }


        public string house_number
        {
            get
            {
                return this.house_numberField;
            }
            set
            {
                this.house_numberField = value;
            }
        }


        public string pincode
        {
            get
            {
                return this.pincodeField;
            }
            set
            {
                this.pincodeField = value;
            }
        }


        public string state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }


        public string street_address
        {
            get
            {
                return this.street_addressField;
            }
            set
            {
                this.street_addressField = value;
            }
        }


        public string year_of_birth
        {
            get
            {
                return this.year_of_birthField;
            }
            set
            {
                this.year_of_birthField = value;
            }
        }


        public object date_of_validity
        {
            get
            {
                return this.date_of_validityField;
            }
            set
            {
                this.date_of_validityField = value;
            }
        }


        public IssueDates issue_dates
        {
            get
            {
                return this.issue_datesField;
            }
            set
            {
                this.issue_datesField = value;
            }
        }


        public System.Collections.Generic.List<string> type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }


        public DocumentValidity validity
        {
            get
            {
                return this.validityField;
            }
            set
            {
                this.validityField = value;
            }
        }
    }




    /// <summary>
    /// The C# names differ from the JSON keys, so the JsonProperty strings alone decide which value
    /// lands in which property.
    /// </summary>
    class IssueDates
    {
        private object primaryField;

        private string textField;

        private object transField;


        /// <summary>
        /// Bound to key LMV and typed object, so it may hold a primitive or a JSON token.
        /// </summary>
        [JsonProperty("LMV")]
        public object Primary
        {
            get
            {
                return this.primaryField;
            }
            set
            {
                this.primaryField = value;
            }
        }


        /// <summary>
        /// Bound to key MCWG but typed string, so an object or array under that key makes
        /// deserialization throw, unlike its object-typed neighbours.
        /// </summary>
        [JsonProperty("MCWG")]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }


        /// <summary>
        /// With no attribute, the key matched is the property name TRANS itself; Newtonsoft.Json
        /// falls back to a case-insensitive name match.
        /// </summary>
        public object TRANS
        {
            get
            {
                return this.transField;
            }
            set
            {
                this.transField = value;
            }
        }
    }




    /// <summary>
    /// Two object-typed properties bound to keys NT and T. A mismatched attribute string leaves its
    /// property null without any error, since unmatched keys are ignored.
    /// </summary>
    class DocumentValidity
    {
        private object nonTransportField;

        private object transportField;

        [JsonProperty("NT")]
        public object NonTransport
        {
            get
            {
                return this.nonTransportField;
            }
            set
            {
                this.nonTransportField = value;
            }
        }


        [JsonProperty("T")]
        public object Transport
        {
            get
            {
                return this.transportField;
            }
            set
            {
                this.transportField = value;
            }
        }
    }





}
