using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace ModControlNew.Comm.Devices
{
	[Serializable]
	class ATCommand
	{
		#region Fields

		/// <summary>
		/// Timeout used when a caller passes none, in milliseconds.
		/// </summary>
		private const uint DEFAULT_TIMEOUT_MS = 1000;

		string _CommandDescription;
		string _Command;
		List<ATCommandResponse> _OKResponses;
		List<ATCommandResponse> _ErrorResponses;
		uint _Timeout;
		bool _NoCRLF;
		bool _IsEnabled;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor, für AT Commands von SendCommand-Delegates
				/// </summary>
		/// <param name="commandDescr">Kurzbeschreibung des Befehls</param>
		/// <param name="command">AT-Command</param>
		/// <param name="okResponse">Ok-Response</param>
		public ATCommand(string commandDescr, [Localizable(false)] string command, ATCommandResponse okResponse)
			: this(commandDescr, command, okResponse, DEFAULT_TIMEOUT_MS)
		{

		}

		public ATCommand(string commandDescr, [Localizable(false)] string command, ATCommandResponse okResponse, uint timeout)
			: this(commandDescr, command, okResponse, timeout, false)
		{

		}

		/// <summary>
		/// The OK list always starts with exactly one entry, and the error list starts empty.
		/// Callers add error replies afterwards.
		/// </summary>
		public ATCommand(string commandDescr, string command, ATCommandResponse okResponse, uint timeout, bool useRegEx)
		{
			_OKResponses = new List<ATCommandResponse>();
			_ErrorResponses = new List<ATCommandResponse>();

			_OKResponses.Add(okResponse);

			_CommandDescription = commandDescr;
			_Command = command;
			_Timeout = timeout;
		}

		#endregion

		#region Properties

		public string CommandDescription
		{
			get
			{
				return _CommandDescription;
			}
			set
			{
				_CommandDescription = value;
			}
		}

		public string Command
		{
			get
			{
				return _Command;
			}
			set
			{
				_Command = value;
			}
		}

		public uint Timeout
		{
			get
			{
				return _Timeout;
			}
			set
			{
				_Timeout = value;
			}
		}

		/// <summary>
		/// Gibt an, ob der String, der zum Modem gesendet wird,
		/// durch ein CRLF (0x0D,0x0A) abgeschlossen werden soll
		/// </summary>
		public bool NoCRLF
		{
			get
			{
				return _NoCRLF;
			}
			set
			{
				_NoCRLF = value;
			}
		}

		/// <summary>
		/// Gibt an, ob ein Befehl aktiv ist und ausgeführt werden soll.
		/// Nur bei Anmeldeprozedur sinnvoll!
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				return _IsEnabled;
			}
			set
			{
				_IsEnabled = value;
			}
		}

		public List<ATCommandResponse> OKResponses
		{
			get
			{
				return _OKResponses;
			}
			set
			{
				_OKResponses = value;
			}
		}

		public List<ATCommandResponse> ErrorResponses
		{
			get
			{
				return _ErrorResponses;
			}
			set
			{
				_ErrorResponses = value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Prüft, ob "source" eine gültige OK-Response enthält
		/// </summary>
		public ATCommandResponse GetMatchingOKResponse(string source)
		{
			return GetMatchingResponse(source, _OKResponses);
		}

		/// <summary>
		/// Prüft, ob "source" eine gültige ERROR-Response enthält
		/// </summary>
		public ATCommandResponse GetMatchingErrorResponse(string source)
		{
			return GetMatchingResponse(source, _ErrorResponses);
		}

		/// <summary>
		/// Returns the first entry in list order that matches, so earlier entries win when several
		/// would match. Returns null for an empty list or no match.
		/// </summary>
		private ATCommandResponse GetMatchingResponse(string source, IEnumerable<ATCommandResponse> responses)
		{
			foreach (ATCommandResponse response in responses)
			{
				if (response.IsRegEx)
				{
					// A regex entry is matched anywhere in the source text unless the pattern
					// itself is anchored.
					Regex regex = new Regex(response.Response);

					if (regex.IsMatch(source))
					{
						return response;
					}
				}
				else
				{
					// A plain entry matches as a case-sensitive substring, so an OK response "OK"
					// also matches inside longer replies.
					if (source.Contains(response.Response))
					{
						return response;
					}
				}
			}

			return null;
		}

		#endregion
	}
}
