/*
 * Maps font names to the spreadsheet font family values in one static dictionary, which is built
 * once during type initialization. One helper adds a fixed table of known fonts with Add, which
 * throws ArgumentException if a name is already present. The other stores the system's generic
 * serif, sans-serif and monospace family names by indexer, replacing any entry that has the same
 * name.
 */
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Documents.Excel.Serialization.Excel2007;

namespace Infragistics.Documents.Excel
{
	internal static partial class Utilities
	{
		private static readonly Dictionary<string, FontFamilyInternal> _fontFamilies = PopulateFontFamilyMappings( );

		/// <summary>
		/// Each name in this table may appear only once, and none may already be in the dictionary
		/// passed in, or Add throws.
		/// </summary>
		private static void PrePopulateFontFamilyMappings( Dictionary<string, FontFamilyInternal> mapping )
		{
			// The default workbook fonts
			mapping.Add( "Aptos Narrow", FontFamilyInternal.Swiss );
			mapping.Add( "Calibri", FontFamilyInternal.Swiss );
			mapping.Add( "Arial", FontFamilyInternal.Swiss );

			// Common serif, sans-serif and monospaced fonts
			mapping.Add( "Cambria", FontFamilyInternal.Roman );
			mapping.Add( "Times New Roman", FontFamilyInternal.Roman );
			mapping.Add( "Georgia", FontFamilyInternal.Roman );
			mapping.Add( "Tahoma", FontFamilyInternal.Swiss );
			mapping.Add( "Verdana", FontFamilyInternal.Swiss );
			mapping.Add( "Courier New", FontFamilyInternal.Modern );
			mapping.Add( "Consolas", FontFamilyInternal.Modern );

			// A script and a decorative font
			mapping.Add( "Brush Script MT", FontFamilyInternal.Script );
			mapping.Add( "Old English Text MT", FontFamilyInternal.Decorative );
		}

		/// <summary>
		/// Unlike Add, an indexer write does not throw on a name already present; it replaces that
		/// name's value instead.
		/// </summary>
		private static void PopulateFontFamilyMappingsNative( Dictionary<string, FontFamilyInternal> mapping )
		{
			// The system's generic families, written by index so that they win over the table.
			mapping[ FontFamily.GenericSerif.Name ] = FontFamilyInternal.Roman;
			mapping[ FontFamily.GenericSansSerif.Name ] = FontFamilyInternal.Swiss;
			mapping[ FontFamily.GenericMonospace.Name ] = FontFamilyInternal.Modern;
		}
	}
}
