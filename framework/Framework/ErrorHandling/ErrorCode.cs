namespace BrariVan.Framework.ErrorHandling
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Reflection;

	/// <summary>
	/// An error code: a closed set of codes is declared as public static readonly fields of a
	/// derived class, each carrying its <see cref="DefaultErrorMessageAttribute"/>. The code string
	/// is the identity: two codes with the same string are equal.
	/// </summary>
	public class ErrorCode
	{
		#region Fields

		private static readonly Dictionary<string, ErrorCode> _codes = new Dictionary<string, ErrorCode>(StringComparer.Ordinal);
		private readonly string _code;
		private string _defaultMessage;

		#endregion

		#region Framework codes

		/// <summary>A required object parameter was null or could not be found.</summary>
		[DefaultErrorMessage("A required object is missing: {0}")]
		public static readonly ErrorCode NullObjectParameter = new ErrorCode("Framework.ErrorHandling.001");

		/// <summary>An argument had an invalid value.</summary>
		[DefaultErrorMessage("Invalid argument: {0}")]
		public static readonly ErrorCode InvalidArgument = new ErrorCode("Framework.ErrorHandling.002");

		/// <summary>A configuration value was missing or invalid.</summary>
		[DefaultErrorMessage("Invalid configuration value: {0}")]
		public static readonly ErrorCode InvalidConfigurationValue = new ErrorCode("Framework.ErrorHandling.003");

		#endregion

		/// <summary>Creates a code; <paramref name="code"/> is its identity, e.g. "Module.Administration.001".</summary>
		protected ErrorCode(string code)
		{
			if (string.IsNullOrEmpty(code))
				throw new ArgumentNullException("code");
			_code = code;
			lock (_codes)
			{
				if (!_codes.ContainsKey(code))
					_codes.Add(code, this);
			}
		}

		#region Properties

		/// <summary>The code string, e.g. "Module.Administration.001".</summary>
		public string Code
		{
			get { return _code; }
		}

		/// <summary>
		/// The text of the <see cref="DefaultErrorMessageAttribute"/> on the static field that holds
		/// this code, or the code string when there is none.
		/// </summary>
		public string DefaultMessage
		{
			get
			{
				if (_defaultMessage == null)
					_defaultMessage = FindDefaultMessage() ?? _code;
				return _defaultMessage;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The default message with the arguments put into its placeholders. Without arguments the
		/// message is returned as it is; too few arguments for its placeholders throw a
		/// <see cref="FormatException"/>.
		/// </summary>
		public string FormatMessage(params object[] args)
		{
			if (args == null || args.Length == 0)
				return DefaultMessage;
			return string.Format(CultureInfo.CurrentCulture, DefaultMessage, args);
		}

		/// <summary>The code declared with this string, or null.</summary>
		public static ErrorCode FromCode(string code)
		{
			ErrorCode result;
			if (code == null)
				return null;
			lock (_codes)
				_codes.TryGetValue(code, out result);
			return result;
		}

		private string FindDefaultMessage()
		{
			for (Type type = GetType(); type != null && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
				{
					if (!typeof(ErrorCode).IsAssignableFrom(field.FieldType) || !ReferenceEquals(field.GetValue(null), this))
						continue;
					DefaultErrorMessageAttribute attribute = (DefaultErrorMessageAttribute)Attribute.GetCustomAttribute(field, typeof(DefaultErrorMessageAttribute));
					if (attribute != null)
						return attribute.Message;
				}
			}
			return null;
		}

		/// <summary>Codes are equal when their code strings are.</summary>
		public override bool Equals(object obj)
		{
			ErrorCode other = obj as ErrorCode;
			return other != null && other._code == _code;
		}

		/// <summary>The hash of the code string.</summary>
		public override int GetHashCode()
		{
			return _code.GetHashCode();
		}

		/// <summary>The code string.</summary>
		public override string ToString()
		{
			return _code;
		}

		/// <summary>True when both are null or have the same code string.</summary>
		public static bool operator ==(ErrorCode left, ErrorCode right)
		{
			if (ReferenceEquals(left, right))
				return true;
			if ((object)left == null || (object)right == null)
				return false;
			return left._code == right._code;
		}

		/// <summary>False when both are null or have the same code string.</summary>
		public static bool operator !=(ErrorCode left, ErrorCode right)
		{
			return !(left == right);
		}

		#endregion
	}
}
