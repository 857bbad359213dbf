/*
 * Helpers that each append one field from _variables to a JSON body being built in a
 * StringBuilder. A stored value may be a string or a List<string>, and only a list's first item is
 * used. Each helper checks or converts the value for its JSON type and appends "key":value, with a
 * comma first whenever the builder already holds text. A missing key, another stored type, an
 * empty list or a value that fails its check adds nothing, so callers can chain one call per
 * optional field. Because of the comma test, the builder must start empty and hold only fields,
 * with no opening brace.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

namespace cyraRa
{
	public partial class cyraRa
	{
		/// <summary>
		/// Only the exact lower-case texts "true" and "false" pass and are written unquoted; "True"
		/// or "1" add nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonBoolean(StringBuilder json, string key)
		{
			string value;
			string firstValue;

			if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(string)))
			{
				value = (string)_variables[key];

				if (value == "false" || value == "true")
				{
					if ((json.Length > 0)) { json.Append(','); }
					json.Append("\"").Append(key).Append("\":").Append(value);
				}
			}
			else
			{
				if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
				{
					firstValue = ((List<string>)_variables[key])[0];

					if (firstValue == "false" || firstValue == "true")
					{
						if ((json.Length > 0)) { json.Append(','); }
						json.Append("\"").Append(key).Append("\":").Append(firstValue);
					}
				}
			}

			return json; 
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonDouble(StringBuilder json, string key)
		{
			// TryParse reads the text with the current culture, but the number is always written
			// in invariant culture, so the output uses a dot as the decimal mark.
			double number;
			string value;
			bool parsed;
			string firstValue;
			double firstNumber;
			bool firstParsed;

			if (_variables.ContainsKey(key))
			{
				if ((_variables[key].GetType() == typeof(string)))
				{
					value = (string)_variables[key];

					parsed = double.TryParse(value, out number);

					// JSON has no literal for NaN or infinity, so values that parse to them, such
					// as "NaN", are dropped rather than written.
					if (parsed && !double.IsNaN(number) && !double.IsInfinity(number))
					{
						if ((json.Length > 0)) { json.Append(','); }
						json.Append("\"").Append(key).Append("\":").Append(number.ToString(CultureInfo.InvariantCulture));
					}
				}
				else
				{
					if ((_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
					{
						firstValue = ((List<string>)_variables[key])[0];

						firstParsed = double.TryParse(firstValue, out firstNumber);

						if (firstParsed && !double.IsNaN(firstNumber) && !double.IsInfinity(firstNumber))
						{
							if ((json.Length > 0)) { json.Append(','); }
							json.Append("\"").Append(key).Append("\":").Append(firstNumber.ToString(CultureInfo.InvariantCulture));
						}
					}
				}
			}

			return json; 
		}


		/// <summary>
		/// Text outside the Int32 range or with a fraction fails TryParse, so "2.5" or "3000000000"
		/// adds nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonInt(StringBuilder json, string key)
		{
			int number;
			string value;
			bool parsed;
			string firstValue;
			int firstNumber;
			bool firstParsed;

			if (_variables.ContainsKey(key))
			{
				if ((_variables[key].GetType() == typeof(string)))
				{
					value = (string)_variables[key];

					parsed = int.TryParse(value, out number);

					if (parsed)
					{
						if ((json.Length > 0)) { json.Append(','); }
						json.Append("\"").Append(key).Append("\":").Append(number);
					}
				}
				else
				{
					if ((_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
					{
						firstValue = ((List<string>)_variables[key])[0];

						firstParsed = int.TryParse(firstValue, out firstNumber);

						if (firstParsed)
						{
							if ((json.Length > 0)) { json.Append(','); }
							json.Append("\"").Append(key).Append("\":").Append(firstNumber);
						}
					}
				}
			}

			return json;
		}


		/// <summary>
		/// The value is escaped with jsonEscape and quoted. Unlike the numeric helpers, an empty
		/// string is still written, as "key":"".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonString(StringBuilder json, string key)
		{
			string firstValue;

			if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(string)))
			{
				if ((json.Length > 0)) { json.Append(','); }
				json.Append("\"").Append(key).Append("\"").Append(":").Append("\"").Append(jsonEscape((string)_variables[key])).Append("\"");
			}
			else
			{
				if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
				{
					firstValue = ((List<string>)_variables[key])[0];
					if ((json.Length > 0)) { json.Append(','); }
					json.Append("\"").Append(key).Append("\"").Append(":").Append("\"").Append(jsonEscape(firstValue)).Append("\"");
				}
			}

			return json;
		}


		/// <summary>
		/// Same as jsonString but the value goes inside a one-item array, for example "tags":["x"];
		/// only the first item of a list is used even when the list holds several.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonStringWrap(StringBuilder json, string key)
		{
			string firstValue;

			if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(string)))
			{
				if ((json.Length > 0)) { json.Append(','); }
				json.Append("\"").Append(key).Append("\":[\"").Append(jsonEscape((string)_variables[key])).Append("\"").Append("]");
			}
			else
			{
				if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
				{
					firstValue = ((List<string>)_variables[key])[0];
					if ((json.Length > 0)) { json.Append(','); }
					json.Append("\"").Append(key).Append("\":[\"").Append(jsonEscape(firstValue)).Append("\"").Append("]");
				}
			}

			return json;
		}

		/// <summary>
		/// The JSON name is the value stored under keyName, not keyName itself: with name stored as
		/// "color" and value as "red", this writes "color":"red".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonStringNVP(StringBuilder json, string keyName, string keyValue)
		{
			string name;
			string value;

			if (_variables.ContainsKey(keyName))
			{
				if ((_variables[keyName].GetType() == typeof(List<string>)) && ((List<string>)_variables[keyName]).Count > 0)
				{
					name = ((List<string>)_variables[keyName])[0];
				}
				else
				{
					if ((_variables[keyName].GetType() == typeof(string)))
					{
						name = (string)_variables[keyName];
					}
					else
					{
						name = null;
					}
				}
			}
			else
			{
				name = null;
			}

			if (_variables.ContainsKey(keyValue))
			{
				if ((_variables[keyValue].GetType() == typeof(List<string>)) && ((List<string>)_variables[keyValue]).Count > 0)
				{
					value = ((List<string>)_variables[keyValue])[0];
				}
				else
				{
					if ((_variables[keyValue].GetType() == typeof(string)))
					{
						value = (string)_variables[keyValue];
					}
					else
					{
						value = null;
					}
				}
			}
			else
			{
				value = null;
			}

			// The loop body runs once; break skips the append when either part is null or empty,
			// so a name without a value adds nothing.
			do
			{
				if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(value))
				{
					break;
				}

				if ((json.Length > 0)) { json.Append(','); }
				json.Append("\"").Append(jsonEscape(name)).Append("\":\"").Append(jsonEscape(value)).Append("\"");
			}
			while (false);

			return json;
		}
	}
}
