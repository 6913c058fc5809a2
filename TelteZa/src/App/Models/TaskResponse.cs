/*
 * Describes one task record: identifiers, action, type and status strings, error and message text,
 * creation and completion times, and the ExtractionResult under result, each a plain get/set
 * property over its own field.
 */
using System;
namespace App.Models{
	
	internal class TaskResponse
	{
		private string _action;
		
		/// <summary>
		/// DateTime is a value type, so an unassigned time reads as DateTime.MinValue rather than
		/// null; test against that value when a task has no completion time.
		/// </summary>
		private DateTime _completedAt;
		
		private DateTime _createdAt;
		
		private string _error;
		
		private string _groupId;
		
		private string _message;
		
		private string _requestId;
		/// <summary>
		/// Stays null until set, so check it before reaching extraction_output or qr_output.
		/// </summary>
		private ExtractionResult _result;
		/// <summary>
		/// Status, error and message are free text; nothing here restricts their values.
		/// </summary>
		private string _status;
		
		private string _taskId;
		
		private string _type;

		
		public string action
		{
			get
			{
				return this._action;
			}
			set
			{
				this._action = value;
			}
		}
		
		
		public DateTime completed_at
		{
			get
			{
				return this._completedAt;
			}
			set
			{
				this._completedAt = value;
			}
		}
		
		public DateTime created_at
		{
			get
			{
				return this._createdAt;
			}
			set
			{
				this._createdAt = value;
			}
		}
		
		public string error
		{
			get
			{
				return this._error;
			}
			set
			{
				this._error = value;
			}
		}
		
		public string group_id
		{
			get
			{
				return this._groupId;
			}
			set
			{
				this._groupId = value;
			}
		}

		
		public string message
		{
			get
			{
				return this._message;
			}
			set
			{
				this._message = value;
			}
		}

		
		public string request_id
		{
			get
			{
				return this._requestId;
			}
			set
			{
				this._requestId = value;
			}
		}

		public ExtractionResult result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		public string status
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
			}
		}
		
		
		public string task_id
		{
			get
			{
				return this._taskId;
			}
			set
			{
				this._taskId = value;
			}
		}
		
		
		public string type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
	}
}
