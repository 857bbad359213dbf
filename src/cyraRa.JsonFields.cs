using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

namespace cyraRa
{
	public partial class cyraRa
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonBoolean(StringBuilder json, string key)
		{
			string c;
			string d;

			if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(string)))
			{
				c = (string)_variables[key];

				if (c == "false" || c == "true")
				{
					if ((json.Length > 0)) { json.Append(','); }
					json.Append("\"").Append(key).Append("\":").Append(c);
				}
			}
			else
			{
				if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
				{
					d = ((List<string>)_variables[key])[0];

					if (d == "false" || d == "true")
					{
						if ((json.Length > 0)) { json.Append(','); }
						json.Append("\"").Append(key).Append("\":").Append(d);
					}
				}
			}

			return json; 
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonDouble(StringBuilder json, string key)
		{
			double cd;
			string c;
			bool b;
			string d;
			double dd;
			bool bd;

			if (_variables.ContainsKey(key))
			{
				if ((_variables[key].GetType() == typeof(string)))
				{
					c = (string)_variables[key];

					b = double.TryParse(c, out cd);

					if (b && !double.IsNaN(cd) && !double.IsInfinity(cd))
					{
						if ((json.Length > 0)) { json.Append(','); }
						json.Append("\"").Append(key).Append("\":").Append(cd.ToString(CultureInfo.InvariantCulture));
					}
				}
				else
				{
					if ((_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
					{
						d = ((List<string>)_variables[key])[0];

						bd = double.TryParse(d, out dd);

						if (bd && !double.IsNaN(dd) && !double.IsInfinity(dd))
						{
							if ((json.Length > 0)) { json.Append(','); }
							json.Append("\"").Append(key).Append("\":").Append(dd.ToString(CultureInfo.InvariantCulture));
						}
					}
				}
			}

			return json; 
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonInt(StringBuilder json, string key)
		{
			int x;
			string c;
			bool b;
			string d;
			int dx;
			bool bd;

			if (_variables.ContainsKey(key))
			{
				if ((_variables[key].GetType() == typeof(string)))
				{
					c = (string)_variables[key];

					b = int.TryParse(c, out x);

					if (b)
					{
						if ((json.Length > 0)) { json.Append(','); }
						json.Append("\"").Append(key).Append("\":").Append(x);
					}
				}
				else
				{
					if ((_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
					{
						d = ((List<string>)_variables[key])[0];

						bd = int.TryParse(d, out dx);

						if (bd)
						{
							if ((json.Length > 0)) { json.Append(','); }
							json.Append("\"").Append(key).Append("\":").Append(dx);
						}
					}
				}
			}

			return json;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonString(StringBuilder json, string key)
		{
			string c;

			if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(string)))
			{
				if ((json.Length > 0)) { json.Append(','); }
				json.Append("\"").Append(key).Append("\"").Append(":").Append("\"").Append(jsonEscape((string)_variables[key])).Append("\"");
			}
			else
			{
				if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
				{
					c = ((List<string>)_variables[key])[0];
					if ((json.Length > 0)) { json.Append(','); }
					json.Append("\"").Append(key).Append("\"").Append(":").Append("\"").Append(jsonEscape(c)).Append("\"");
				}
			}

			return json;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonStringWrap(StringBuilder json, string key)
		{
			string c;

			if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(string)))
			{
				if ((json.Length > 0)) { json.Append(','); }
				json.Append("\"").Append(key).Append("\":[\"").Append(jsonEscape((string)_variables[key])).Append("\"").Append("]");
			}
			else
			{
				if (_variables.ContainsKey(key) && (_variables[key].GetType() == typeof(List<string>)) && ((List<string>)_variables[key]).Count > 0)
				{
					c = ((List<string>)_variables[key])[0];
					if ((json.Length > 0)) { json.Append(','); }
					json.Append("\"").Append(key).Append("\":[\"").Append(jsonEscape(c)).Append("\"").Append("]");
				}
			}

			return json;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StringBuilder jsonStringNVP(StringBuilder json, string keyName, string keyValue)
		{
			string c;
			string d;

			if (_variables.ContainsKey(keyName))
			{
				if ((_variables[keyName].GetType() == typeof(List<string>)) && ((List<string>)_variables[keyName]).Count > 0)
				{
					c = ((List<string>)_variables[keyName])[0];
				}
				else
				{
					if ((_variables[keyName].GetType() == typeof(string)))
					{
						c = (string)_variables[keyName];
					}
					else
					{
						c = null;
					}
				}
			}
			else
			{
				c = null;
			}

			if (_variables.ContainsKey(keyValue))
			{
				if ((_variables[keyValue].GetType() == typeof(List<string>)) && ((List<string>)_variables[keyValue]).Count > 0)
				{
					d = ((List<string>)_variables[keyValue])[0];
				}
				else
				{
					if ((_variables[keyValue].GetType() == typeof(string)))
					{
						d = (string)_variables[keyValue];
					}
					else
					{
						d = null;
					}
				}
			}
			else
			{
				d = null;
			}

			do
			{
				if (String.IsNullOrEmpty(c) || String.IsNullOrEmpty(d))
				{
					break;
				}

				if ((json.Length > 0)) { json.Append(','); }
				json.Append("\"").Append(jsonEscape(c)).Append("\":\"").Append(jsonEscape(d)).Append("\"");
			}
			while (false);

			return json;
		}
	}
}
