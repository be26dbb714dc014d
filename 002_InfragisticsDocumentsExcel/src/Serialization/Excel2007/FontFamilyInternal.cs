namespace Infragistics.Documents.Excel.Serialization.Excel2007
{
	/// <summary>
	/// The font family values of spreadsheet files: GDI's FF_ family values shifted right four bits.
	/// </summary>
	internal enum FontFamilyInternal
	{
		DontCare = 0,
		Roman = 1,
		Swiss = 2,
		Modern = 3,
		Script = 4,
		Decorative = 5,
	}
}
