/*
 * Maps a font name to a font family, returning DontCare when the name is null or not found, and
 * builds a name-to-family dictionary by running two fill steps in turn.
 */
using System.Collections.Generic;
using Infragistics.Documents.Excel.Serialization.Excel2007;


namespace Infragistics.Documents.Excel
{
	internal static partial class Utilities
	{
		public static FontFamilyInternal GetFontFamilyInternal( string fontName )
		{
			if ( null == fontName )
				return FontFamilyInternal.DontCare;

			if ( _fontFamilies.TryGetValue( fontName, out FontFamilyInternal value ) )
				return value;

			return FontFamilyInternal.DontCare;
		}

		private static Dictionary<string, FontFamilyInternal> PopulateFontFamilyMappings( )
		{
			// The default comparer is used, so names in this mapping match case-sensitively.
			Dictionary<string, FontFamilyInternal> mapping = new Dictionary<string, FontFamilyInternal>( );
			PrePopulateFontFamilyMappings( mapping );
			PopulateFontFamilyMappingsNative( mapping );
			return mapping;
		}
	}
}
