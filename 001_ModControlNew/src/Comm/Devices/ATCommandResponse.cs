/*
 * Holds one expected modem reply with a description and an IsRegEx flag; ATCommand's matching code
 * compiles Response as a regular expression when that flag is set, and otherwise checks whether
 * the received text contains it as a plain substring.
 */
using System;
using System.ComponentModel;

namespace ModControlNew.Comm.Devices
{
	[Serializable]
	class ATCommandResponse
	{
		string _Response;
		string _Description;
		bool _IsRegEx;

		/// <summary>
		/// Defaults to an empty description and plain substring matching.
		/// </summary>
		public ATCommandResponse([Localizable(false)] string response)
			: this(response, string.Empty)
		{

		}

		public ATCommandResponse([Localizable(false)] string response, [Localizable(false)] string description)
			: this(response, description, false)
		{

		}

		public ATCommandResponse([Localizable(false)] string response, string description, bool isRegEx)
		{
			_Response = response;
			_Description = description;
			_IsRegEx = isRegEx;
		}

		public string Response
		{
			get
			{
				return _Response;
			}
			set
			{
				_Response = value;
			}
		}

		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				_Description = value;
			}
		}

		public bool IsRegEx
		{
			get
			{
				return _IsRegEx;
			}
			set
			{
				_IsRegEx = value;
			}
		}
	}
}
