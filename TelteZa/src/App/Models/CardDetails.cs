/*
 * Holds the values read from an identity card as untyped objects, each behind a property that
 * reads and writes its own backing field with no check or conversion; ExtractionResult carries an
 * instance as qr_output.
 */
namespace App.Models {
	internal class CardDetails
	{
		/// <summary>
		/// Every field is typed object, so whatever is assigned, null included, is kept as is and
		/// callers must cast or convert it before use.
		/// </summary>
		private object _address;


		private object _dateOfBirth;


		private object _district;


		private object _gender;

		private object _houseNumber;


		private object _idNumber;


		private object _nameOnCard;

		private object _pincode;
		private object _state;

		private object _streetAddress;


		/// <summary>
		/// Kept apart from _dateOfBirth; nothing in the class keeps the two consistent.
		/// </summary>
		private object _yearOfBirth;

        /// <summary>
        /// Properties use snake_case names, unlike their backing fields, so search by the property
        /// name when tracing where a value is set.
        /// </summary>
        public object address
		{
			get
			{
				return this._address;
			}
			set
			{
				this._address = value;
			}
		}

        public object date_of_birth
		{
			get
			{
				return this._dateOfBirth;
			}
			set
			{
				this._dateOfBirth = value;
			}
		}

        public object district
		{
			get
			{
				return this._district;
			}
			set
			{
				this._district = value;
			}
		}

		
        public object gender
		{
			get
			{
				return this._gender;
			}
			set
			{
				this._gender = value;
			}
		}

        public object house_number
		{
			get
			{
				return this._houseNumber;
			}
			set
			{
				this._houseNumber = value;
			}
		}

		
        public object id_number
		{
			get
			{
				return this._idNumber;
			}
			set
			{
				this._idNumber = value;
			}
		}

		
        public object name_on_card
		{
			get
			{
				return this._nameOnCard;
			}
			set
			{
				this._nameOnCard = value;
			}
		}

        public object pincode
		{
			get
			{
				return this._pincode;
			}
			set
			{
				this._pincode = value;
			}
		}

        public object state
		{
			get
			{
				return this._state;
			}
			set
			{
				this._state = value;
			}
		}

        public object street_address
		{
			get
			{
				return this._streetAddress;
			}
			set
			{
				this._streetAddress = value;
			}
		}

        public object year_of_birth
		{
			get
			{
				return this._yearOfBirth;
			}
			set
			{
				this._yearOfBirth = value;
			}
		}
	}
}
