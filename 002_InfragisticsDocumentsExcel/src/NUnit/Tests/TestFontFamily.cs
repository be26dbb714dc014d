/*
 * Checks how Utilities.GetFontFamilyInternal maps font names to family values.
 */
using System.Drawing;
using Infragistics.Documents.Excel.Serialization.Excel2007;
using NUnit.Framework;

namespace Infragistics.Documents.Excel.NUnit.Tests
{
	[TestFixture]
	public class TestFontFamily
	{
		[Test]
		public void TestGetFontFamilyInternal( )
		{
			Assert.AreEqual( FontFamilyInternal.Swiss, Utilities.GetFontFamilyInternal( "Calibri" ) );
			// Null gives DontCare instead of throwing, and so does an unknown name.
			Assert.AreEqual( FontFamilyInternal.DontCare, Utilities.GetFontFamilyInternal( null ) );
			Assert.AreEqual( FontFamilyInternal.DontCare, Utilities.GetFontFamilyInternal( "No Such Font" ) );
			// Lookups are case-sensitive
			Assert.AreEqual( FontFamilyInternal.DontCare, Utilities.GetFontFamilyInternal( "calibri" ) );
			// Expects Modern for whatever name the platform reports as its generic monospace
			// family.
			Assert.AreEqual( FontFamilyInternal.Modern, Utilities.GetFontFamilyInternal( FontFamily.GenericMonospace.Name ) );
		}
	}
}
