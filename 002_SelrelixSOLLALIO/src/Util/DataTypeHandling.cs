/*
 * Converts values of ten base types, and arrays and structs of them, to and from a brace-and-quote
 * text form, such as {"1", "2"} for arrays and {a="1", b="2"} for structs. The writers turn each
 * element or public field into text with ConvertToString. The parsers run a small character state
 * machine to collect the quoted strings, then turn them back with ConvertFromString. Parsing first
 * builds a fully defaulted target with GetDefaultValue and then overwrites what it can, so missing
 * or unparsable entries keep their default. Float and double use the given NumberFormatInfo in
 * both directions; the overloads without one use the current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Selrelix.SOLLALIO.Util
{
	public class DataTypeHandling
	{
		#region private/public types

		/// <summary>
		/// The parser's position: NONE before the opening brace, BLOCK between entries, VALUE
		/// inside quotes, and EQUAL between a struct field's '=' and its opening quote.
		/// </summary>
		private enum ParserState
		{
			NONE,
			BLOCK,
			VALUE,
			EQUAL
		}

		#endregion

		#region public methods

		public static string GetArrayString( Array array)
		{
			return GetArrayString( array, NumberFormatInfo.CurrentInfo);
		}
		/// <summary>
		/// Elements go through ConvertToString, not ConvertToStringExt, so nested arrays or structs
		/// are written as their ToString text. An empty array gives {}.
		/// </summary>
		public static string GetArrayString( Array array, NumberFormatInfo numberFormatInfo)
		{
			string retVal = "";

			foreach( object o in array)
			{
				if( retVal.Length > 0)
				{
					retVal += ", ";
				}
				retVal += "\"" + ConvertToString( o, numberFormatInfo) + "\"";
			}

			retVal = "{" + retVal + "}";

			return retVal;
		}

		public static Array ParseArrayString( string arrayString, Type elementType, int arraySize)
		{
			return ParseArrayString( arrayString, elementType, arraySize, NumberFormatInfo.CurrentInfo);
		}
		/// <summary>
		/// Quotes inside a value cannot be escaped, and the first '}' anywhere ends the scan, so
		/// values containing either character do not come back unchanged.
		/// </summary>
		public static Array ParseArrayString( string arrayString, Type elementType, int arraySize, NumberFormatInfo numberFormatInfo)
		{
			List<string> valueList = new List<string>();

			int iChar = 0;
			ParserState parserState = ParserState.NONE;
			string valueString = "";

			for(; iChar < arrayString.Length && arrayString[iChar] != '}'; iChar++)
			{
				switch( parserState)
				{
					case ParserState.NONE:

						if( arrayString[iChar] == '{')
						{
							parserState = ParserState.BLOCK;
						}
						break;

					case ParserState.BLOCK:

						if( arrayString[iChar] == '\"')
						{
							parserState = ParserState.VALUE;
							valueString = "";
						}
						break;

					case ParserState.VALUE:

						if( arrayString[iChar] == '\"')
						{
							parserState = ParserState.BLOCK;

							valueList.Add( valueString);
						}
						else
						{
							valueString += arrayString[iChar].ToString();
						}
						break;

					default:
						break;

				}
			}

			// The result always has arraySize elements. With arraySize 3 and input {"7"}, an int
			// array becomes [7, 0, 0], because the catch swallows the out-of-range list indexes.
			// Values beyond arraySize are ignored, and an unparsable value keeps its default.
			Array retVal = (Array)GetDefaultValue( elementType.MakeArrayType(), arraySize);

			for( iChar = 0; iChar < retVal.Length; iChar++)
			{
				try
				{
					retVal.SetValue( ConvertFromString( valueList[ iChar], elementType, numberFormatInfo), iChar);
				}
				catch
				{
				}
			}

			return retVal;
		}
	

		public static string GetStructString( object structObj)
		{
			return GetStructString( structObj, NumberFormatInfo.CurrentInfo);
		}
		/// <summary>
		/// Writes each public field as name="value", for example {X="1", Y="2.5"}.
		/// </summary>
		public static string GetStructString( object structObj, NumberFormatInfo numberFormatInfo)
		{
			string retVal = "";

			foreach( System.Reflection.FieldInfo fi in structObj.GetType().GetFields())
			{
				if( retVal.Length > 0)
				{
					retVal += ", ";
				}
				retVal += fi.Name + "=\"" + ConvertToString( fi.GetValue( structObj), numberFormatInfo) + "\"";
			}

			retVal = "{" + retVal + "}";
	
			return retVal;
		}

		public static object ParseStructString( string structString, Type structType)
		{
			return ParseStructString( structString, structType, NumberFormatInfo.CurrentInfo);
		}
		public static object ParseStructString( string structString, Type structType, NumberFormatInfo numberFormatInfo)
		{
			Dictionary<string, string> nameValuePairDict = new Dictionary<string,string>();

			int iChar = 0;
			ParserState parserState = ParserState.NONE;
			string nameString = "";
			string valueString = "";

			for(; iChar < structString.Length && structString[iChar] != '}'; iChar++)
			{
				switch( parserState)
				{
					case ParserState.NONE:

						if( structString[iChar] == '{')
						{
							parserState = ParserState.BLOCK;
							nameString = "";
						}
						break;

					case ParserState.BLOCK:

						if( structString[iChar] == '=')
						{
							parserState = ParserState.EQUAL;
						}
						else
						{
							nameString += structString[iChar].ToString();
						}
						break;

					case ParserState.EQUAL:

						if( structString[iChar] == '\"')
						{
							parserState = ParserState.VALUE;
							valueString = "";
						}
						break;

					case ParserState.VALUE:

						if( structString[iChar] == '\"')
						{
							parserState = ParserState.BLOCK;

							// The name text gathered since the last value still holds the
							// separator, for example ", b" after {a="1". The commas become spaces,
							// and Trim leaves "b".
							nameString = nameString.Replace(',', ' ');
							// A field name that appears twice makes Dictionary.Add throw, and
							// nothing here catches it.
							nameValuePairDict.Add(nameString.Trim(), valueString);
							nameString = "";
						}
						else
						{
							valueString += structString[iChar].ToString();
						}
						break;

					default:
						break;

				}
			}

			// retVal stays a boxed object, so FieldInfo.SetValue changes this same box. A field
			// missing from the text raises KeyNotFoundException, which is caught, and the field
			// keeps its default.
			object retVal = GetDefaultValue( structType, 0);

			foreach( System.Reflection.FieldInfo fi in structType.GetFields())
			{
				try
				{
					fi.SetValue( retVal, ConvertFromString( nameValuePairDict[fi.Name], fi.FieldType, numberFormatInfo));
				}
				catch
				{
				}
			}

			return retVal;
		}


		public static string ConvertToString( object value)
		{
			return ConvertToString( value, NumberFormatInfo.CurrentInfo);
		}
		/// <summary>
		/// Only float and double use numberFormatInfo; for example, 1.5f gives "1,5" when the
		/// decimal separator is a comma. Other types use their own ToString, and a null value
		/// throws at GetType.
		/// </summary>
		public static string ConvertToString( object value, NumberFormatInfo numberFormatInfo)
		{
			if( value.GetType() == typeof(float))
			{
				return Convert.ToString( (float)value, numberFormatInfo);
			}
			else if( value.GetType() == typeof(double))
			{
				return Convert.ToString( (double)value, numberFormatInfo);
			}
			else
			{
				return value.ToString();
			}
		}


		public static string ConvertToStringExt( object value, NumberFormatInfo numberFormatInfo)
		{
			// Base types are checked first, then arrays, then any other value type, which
			// GetStructString writes field by field. Reference types other than string and arrays
			// throw NotImplementedException.
			if( IsBaseType( value.GetType()))
			{
				return ConvertToString( value, numberFormatInfo);
			}
			else if( value.GetType().IsArray)
			{
				return GetArrayString( (Array)value, numberFormatInfo);
			}
			else if( value.GetType().IsValueType)
			{
				return GetStructString( value, numberFormatInfo);
			}
			else
			{
				throw new NotImplementedException( 
					String.Format( "DataTypeHandling::ConvertToStringExt has no string convert case for {0} type.", value.GetType().Name));
			}
		}

		public static object ConvertFromString( string valueString, Type type)
		{
			return ConvertFromString( valueString, type, NumberFormatInfo.CurrentInfo);
		}
		/// <summary>
		/// The Parse calls throw on bad text; for example, "300" overflows for byte. bool ignores
		/// numberFormatInfo, string is returned unchanged, and any other type yields null.
		/// </summary>
		public static object ConvertFromString( string valueString, Type type, NumberFormatInfo numberFormatInfo)
		{
			if( type == typeof(byte))
			{
				return byte.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(sbyte))
			{
				return sbyte.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(int))
			{
				return Int32.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(uint))
			{
				return UInt32.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(short))
			{
				return Int16.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(ushort))
			{
				return UInt16.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(float))
			{
				return Single.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(double))
			{
				return Double.Parse( valueString, numberFormatInfo);
			}
			if( type == typeof(bool))
			{
				return Boolean.Parse( valueString);
			}
			if( type == typeof(string))
			{
				return valueString;
			}
			return null;
		}

		/// <summary>
		/// Numbers become zero, bool becomes false and string becomes "" rather than null. An array
		/// gets arraySize elements, each defaulted recursively with size 0, so nested arrays are
		/// empty. A struct has each public field defaulted the same way. Any other type gives null.
		/// </summary>
		public static object GetDefaultValue( Type type, int arraySize)
		{
			object retVal = null;
			if( type == typeof(byte))
			{
				retVal = (byte)0;
			}
			else if( type == typeof(sbyte))
			{
				retVal = (sbyte)0;
			}
			else if( type == typeof(int))
			{
				retVal = (Int32)0;
			}
			else if( type == typeof(uint))
			{
				retVal = (UInt32)0;
			}
			else if( type == typeof(short))
			{
				retVal = (Int16)0;
			}
			else if( type == typeof(ushort))
			{
				retVal = (UInt16)0;
			}
			else if( type == typeof(float))
			{
				retVal = (Single)0;
			}
			else if( type == typeof(double))
			{
				retVal = (Double)0;
			}
			else if( type == typeof(bool))
			{
				retVal = false;
			}
			else if( type == typeof(string))
			{
				retVal = "";
			}
			else if( type.IsArray)
			{
				retVal = Activator.CreateInstance( type, arraySize);

				for (int iArray = 0; iArray < ( (Array)retVal).Length; iArray++)
				{
					((Array)retVal).SetValue( GetDefaultValue( type.GetElementType(), 0), iArray);
				}
			}
			else if( type.IsValueType)
			{
				retVal = Activator.CreateInstance( type);

				foreach( System.Reflection.FieldInfo fi in type.GetFields())
				{
					fi.SetValue( retVal, GetDefaultValue( fi.FieldType, 0));
				}
			}
			return retVal;
		}


		/// <summary>
		/// True only for the ten types that ConvertFromString and GetDefaultValue handle directly.
		/// </summary>
		public static bool IsBaseType( Type type)
		{
			if( type == typeof( Int16)
			||  type == typeof( UInt16)
			||  type == typeof( byte)
			||  type == typeof( sbyte)
			||  type == typeof( Int32)
			||  type == typeof( UInt32)
			||  type == typeof( Single)
			||  type == typeof( Double)
			||  type == typeof( bool)
			||  type == typeof( string))
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
