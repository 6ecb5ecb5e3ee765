/*
 * Builds a set of shared string arrays and four single strings once per application domain, by
 * resolving integer keys through StringTable.Resolve in the static constructor, which runs before
 * any field here is first read. Only five key sets are distinct: the 26 keys of UpperLabels, the
 * 26 of LowerLabels, the 10 of DigitLabels, the 12 of SegmentLabelsA and the four title keys.
 * Every other array reuses those keys, either as a rotation of one base array or as SegmentLabelsA
 * entries stitched together. Changing a base key therefore changes what its derived arrays hold.
 */
using System.Runtime.CompilerServices;


/// <summary>
/// All fields are public and mutable, and readers get the same array instances, so writing an
/// element through any field changes it for every other reader of that field.
/// </summary>
internal static class StringTables {
	
	/// <summary>
	/// Base table of 26 entries, and ShiftedLabels and SecondaryLabels are rotations of its keys.
	/// </summary>
	public static string[] UpperLabels;
	
	/// <summary>
	/// Second base table of 26 entries, and TertiaryLabels, QuaternaryLabels and QuinaryLabels are
	/// rotations of its keys.
	/// </summary>
	public static string[] LowerLabels;
	
	/// <summary>
	/// Ten entries whose keys are not shared with any other array, so valid indexes are 0 to 9.
	/// </summary>
	public static string[] DigitLabels;
	
	/// <summary>
	/// Holds the entry for UpperLabels[(i + 16) % 26] at index i; for example, index 10 gets
	/// UpperLabels[0]'s key because (10 + 16) % 26 = 0.
	/// </summary>
	public static string[] ShiftedLabels;
	
	/// <summary>
	/// Holds UpperLabels[(i + 6) % 26] at index i; index 20 wraps to UpperLabels[0] because (20 +
	/// 6) % 26 = 0.
	/// </summary>
	public static string[] SecondaryLabels;
	
	/// <summary>
	/// Holds LowerLabels[(i + 18) % 26] at index i; index 8 wraps to LowerLabels[0].
	/// </summary>
	public static string[] TertiaryLabels;
	
	/// <summary>
	/// Holds LowerLabels[(i + 8) % 26] at index i; index 18 wraps to LowerLabels[0].
	/// </summary>
	public static string[] QuaternaryLabels;
	
	/// <summary>
	/// Holds LowerLabels[(i + 15) % 26] at index i; index 11 wraps to LowerLabels[0].
	/// </summary>
	public static string[] QuinaryLabels;
	
	/// <summary>
	/// Base table of 12 entries, written A below; every other SegmentLabels array is built only
	/// from these keys.
	/// </summary>
	public static string[] SegmentLabelsA;
	
	/// <summary>
	/// Holds A[(i + 4) % 12] at index i: index 0 is A[4], index 7 is A[11] and index 8 wraps to
	/// A[0].
	/// </summary>
	public static string[] SegmentLabelsB;
	
	/// <summary>
	/// Sixteen entries: A[6] through A[9], then the 12 entries of SegmentLabelsB in order, so A[6]
	/// to A[9] appear twice.
	/// </summary>
	public static string[] SegmentLabelsC;
	
	/// <summary>
	/// Seventeen entries: A[4] followed by the whole SegmentLabelsC sequence.
	/// </summary>
	public static string[] SegmentLabelsD;
	
	/// <summary>
	/// Twenty entries: A[1], A[2] and A[3] followed by the whole SegmentLabelsD sequence.
	/// </summary>
	public static string[] SegmentLabelsE;
	
	/// <summary>
	/// Eleven entries equal to SegmentLabelsE[1] through SegmentLabelsE[11].
	/// </summary>
	public static string[] SegmentLabelsF;
	
	/// <summary>
	/// Matches SegmentLabelsF everywhere except index 3, which holds A[1] where F holds A[6].
	/// </summary>
	public static string[] SegmentLabelsG;
	
	/// <summary>
	/// Each of the four title fields resolves a single key that no array uses.
	/// </summary>
	public static string PrimaryTitle;
	
	public static string SecondaryTitle;
	
	public static string TertiaryTitle;
	
	public static string QuaternaryTitle;
	
	/// <summary>
	/// Runs once, before the first access to any field, and fills the fields in declaration order;
	/// an exception thrown by Resolve here surfaces as a TypeInitializationException on every later
	/// access to the class.
	/// </summary>
	static StringTables() {
		// One local is reused for every array, but each block begins with a new allocation, so
		// each field ends up with its own array; assigning into values without that allocation
		// would overwrite the array already published to the previous field.
		string[] values = new string[26];
		// Later blocks call Resolve again for repeated keys instead of copying elements from this
		// array, so the arrays share keys but never share array slots.
		values[0] = StringTable.Resolve(-1550029727);
		values[1] = StringTable.Resolve(-1550029719);
		values[2] = StringTable.Resolve(-1550029711);
		values[3] = StringTable.Resolve(-1550029703);
		values[4] = StringTable.Resolve(-1550028927);
		values[5] = StringTable.Resolve(-1550028919);
		values[6] = StringTable.Resolve(-1550028911);
		values[7] = StringTable.Resolve(-1550028903);
		values[8] = StringTable.Resolve(-1550028895);
		values[9] = StringTable.Resolve(-1550028887);
		values[10] = StringTable.Resolve(-1550028879);
		values[11] = StringTable.Resolve(-1550028871);
		values[12] = StringTable.Resolve(-1550028863);
		values[13] = StringTable.Resolve(-1550028855);
		values[14] = StringTable.Resolve(-1550028847);
		values[15] = StringTable.Resolve(-1550028839);
		values[16] = StringTable.Resolve(-1550028831);
		values[17] = StringTable.Resolve(-1550028823);
		values[18] = StringTable.Resolve(-1550028815);
		values[19] = StringTable.Resolve(-1550028807);
		values[20] = StringTable.Resolve(-1550029055);
		values[21] = StringTable.Resolve(-1550029047);
		values[22] = StringTable.Resolve(-1550029039);
		values[23] = StringTable.Resolve(-1550029031);
		values[24] = StringTable.Resolve(-1550029023);
		values[25] = StringTable.Resolve(-1550029015);
		// Publishes the finished array, and from here on later code reassigns only the local, not
		// this field.
		StringTables.UpperLabels = values;
		// New allocation before the next table, for the reason given where the local is declared.
		values = new string[26];
		values[0] = StringTable.Resolve(-1550029007);
		values[1] = StringTable.Resolve(-1550028999);
		values[2] = StringTable.Resolve(-1550028991);
		values[3] = StringTable.Resolve(-1550028983);
		values[4] = StringTable.Resolve(-1550028975);
		values[5] = StringTable.Resolve(-1550028967);
		values[6] = StringTable.Resolve(-1550028959);
		values[7] = StringTable.Resolve(-1550028951);
		values[8] = StringTable.Resolve(-1550028943);
		values[9] = StringTable.Resolve(-1550028935);
		values[10] = StringTable.Resolve(-1550029183);
		values[11] = StringTable.Resolve(-1550029175);
		values[12] = StringTable.Resolve(-1550029167);
		values[13] = StringTable.Resolve(-1550029159);
		values[14] = StringTable.Resolve(-1550029151);
		values[15] = StringTable.Resolve(-1550029143);
		values[16] = StringTable.Resolve(-1550029135);
		values[17] = StringTable.Resolve(-1550029127);
		values[18] = StringTable.Resolve(-1550029119);
		values[19] = StringTable.Resolve(-1550029111);
		values[20] = StringTable.Resolve(-1550029103);
		values[21] = StringTable.Resolve(-1550029095);
		values[22] = StringTable.Resolve(-1550029087);
		values[23] = StringTable.Resolve(-1550029079);
		values[24] = StringTable.Resolve(-1550029071);
		values[25] = StringTable.Resolve(-1550029063);
		StringTables.LowerLabels = values;
		// Only ten slots here, unlike the 26 of the two letter tables above.
		values = new string[10];
		values[0] = StringTable.Resolve(-1550029311);
		values[1] = StringTable.Resolve(-1550029303);
		values[2] = StringTable.Resolve(-1550029295);
		values[3] = StringTable.Resolve(-1550029287);
		values[4] = StringTable.Resolve(-1550029279);
		values[5] = StringTable.Resolve(-1550029271);
		values[6] = StringTable.Resolve(-1550029263);
		values[7] = StringTable.Resolve(-1550029255);
		values[8] = StringTable.Resolve(-1550029247);
		values[9] = StringTable.Resolve(-1550029239);
		StringTables.DigitLabels = values;
		// Starts at the key UpperLabels uses for index 16 and wraps back to its index 0 key at
		// slot 10.
		values = new string[26];
		values[0] = StringTable.Resolve(-1550028831);
		values[1] = StringTable.Resolve(-1550028823);
		values[2] = StringTable.Resolve(-1550028815);
		values[3] = StringTable.Resolve(-1550028807);
		values[4] = StringTable.Resolve(-1550029055);
		values[5] = StringTable.Resolve(-1550029047);
		values[6] = StringTable.Resolve(-1550029039);
		values[7] = StringTable.Resolve(-1550029031);
		values[8] = StringTable.Resolve(-1550029023);
		values[9] = StringTable.Resolve(-1550029015);
		values[10] = StringTable.Resolve(-1550029727);
		values[11] = StringTable.Resolve(-1550029719);
		values[12] = StringTable.Resolve(-1550029711);
		values[13] = StringTable.Resolve(-1550029703);
		values[14] = StringTable.Resolve(-1550028927);
		values[15] = StringTable.Resolve(-1550028919);
		values[16] = StringTable.Resolve(-1550028911);
		values[17] = StringTable.Resolve(-1550028903);
		values[18] = StringTable.Resolve(-1550028895);
		values[19] = StringTable.Resolve(-1550028887);
		values[20] = StringTable.Resolve(-1550028879);
		values[21] = StringTable.Resolve(-1550028871);
		values[22] = StringTable.Resolve(-1550028863);
		values[23] = StringTable.Resolve(-1550028855);
		values[24] = StringTable.Resolve(-1550028847);
		values[25] = StringTable.Resolve(-1550028839);
		StringTables.ShiftedLabels = values;
		// Starts at UpperLabels' index 6 key, and slot 20 wraps to its index 0 key.
		values = new string[26];
		values[0] = StringTable.Resolve(-1550028911);
		values[1] = StringTable.Resolve(-1550028903);
		values[2] = StringTable.Resolve(-1550028895);
		values[3] = StringTable.Resolve(-1550028887);
		values[4] = StringTable.Resolve(-1550028879);
		values[5] = StringTable.Resolve(-1550028871);
		values[6] = StringTable.Resolve(-1550028863);
		values[7] = StringTable.Resolve(-1550028855);
		values[8] = StringTable.Resolve(-1550028847);
		values[9] = StringTable.Resolve(-1550028839);
		values[10] = StringTable.Resolve(-1550028831);
		values[11] = StringTable.Resolve(-1550028823);
		values[12] = StringTable.Resolve(-1550028815);
		values[13] = StringTable.Resolve(-1550028807);
		values[14] = StringTable.Resolve(-1550029055);
		values[15] = StringTable.Resolve(-1550029047);
		values[16] = StringTable.Resolve(-1550029039);
		values[17] = StringTable.Resolve(-1550029031);
		values[18] = StringTable.Resolve(-1550029023);
		values[19] = StringTable.Resolve(-1550029015);
		values[20] = StringTable.Resolve(-1550029727);
		values[21] = StringTable.Resolve(-1550029719);
		values[22] = StringTable.Resolve(-1550029711);
		values[23] = StringTable.Resolve(-1550029703);
		values[24] = StringTable.Resolve(-1550028927);
		values[25] = StringTable.Resolve(-1550028919);
		StringTables.SecondaryLabels = values;
		// Rotation of LowerLabels' keys that starts at its index 18 key, reaching the index 0 key
		// at slot 8.
		values = new string[26];
		values[0] = StringTable.Resolve(-1550029119);
		values[1] = StringTable.Resolve(-1550029111);
		values[2] = StringTable.Resolve(-1550029103);
		values[3] = StringTable.Resolve(-1550029095);
		values[4] = StringTable.Resolve(-1550029087);
		values[5] = StringTable.Resolve(-1550029079);
		values[6] = StringTable.Resolve(-1550029071);
		values[7] = StringTable.Resolve(-1550029063);
		values[8] = StringTable.Resolve(-1550029007);
		values[9] = StringTable.Resolve(-1550028999);
		values[10] = StringTable.Resolve(-1550028991);
		values[11] = StringTable.Resolve(-1550028983);
		values[12] = StringTable.Resolve(-1550028975);
		values[13] = StringTable.Resolve(-1550028967);
		values[14] = StringTable.Resolve(-1550028959);
		values[15] = StringTable.Resolve(-1550028951);
		values[16] = StringTable.Resolve(-1550028943);
		values[17] = StringTable.Resolve(-1550028935);
		values[18] = StringTable.Resolve(-1550029183);
		values[19] = StringTable.Resolve(-1550029175);
		values[20] = StringTable.Resolve(-1550029167);
		values[21] = StringTable.Resolve(-1550029159);
		values[22] = StringTable.Resolve(-1550029151);
		values[23] = StringTable.Resolve(-1550029143);
		values[24] = StringTable.Resolve(-1550029135);
		values[25] = StringTable.Resolve(-1550029127);
		StringTables.TertiaryLabels = values;
		// Rotation of LowerLabels' keys that starts at index 8, reaching the index 0 key at slot
		// 18.
		values = new string[26];
		values[0] = StringTable.Resolve(-1550028943);
		values[1] = StringTable.Resolve(-1550028935);
		values[2] = StringTable.Resolve(-1550029183);
		values[3] = StringTable.Resolve(-1550029175);
		values[4] = StringTable.Resolve(-1550029167);
		values[5] = StringTable.Resolve(-1550029159);
		values[6] = StringTable.Resolve(-1550029151);
		values[7] = StringTable.Resolve(-1550029143);
		values[8] = StringTable.Resolve(-1550029135);
		values[9] = StringTable.Resolve(-1550029127);
		values[10] = StringTable.Resolve(-1550029119);
		values[11] = StringTable.Resolve(-1550029111);
		values[12] = StringTable.Resolve(-1550029103);
		values[13] = StringTable.Resolve(-1550029095);
		values[14] = StringTable.Resolve(-1550029087);
		values[15] = StringTable.Resolve(-1550029079);
		values[16] = StringTable.Resolve(-1550029071);
		values[17] = StringTable.Resolve(-1550029063);
		values[18] = StringTable.Resolve(-1550029007);
		values[19] = StringTable.Resolve(-1550028999);
		values[20] = StringTable.Resolve(-1550028991);
		values[21] = StringTable.Resolve(-1550028983);
		values[22] = StringTable.Resolve(-1550028975);
		values[23] = StringTable.Resolve(-1550028967);
		values[24] = StringTable.Resolve(-1550028959);
		values[25] = StringTable.Resolve(-1550028951);
		StringTables.QuaternaryLabels = values;
		// Rotation of LowerLabels' keys that starts at index 15, reaching the index 0 key at slot
		// 11.
		values = new string[26];
		values[0] = StringTable.Resolve(-1550029143);
		values[1] = StringTable.Resolve(-1550029135);
		values[2] = StringTable.Resolve(-1550029127);
		values[3] = StringTable.Resolve(-1550029119);
		values[4] = StringTable.Resolve(-1550029111);
		values[5] = StringTable.Resolve(-1550029103);
		values[6] = StringTable.Resolve(-1550029095);
		values[7] = StringTable.Resolve(-1550029087);
		values[8] = StringTable.Resolve(-1550029079);
		values[9] = StringTable.Resolve(-1550029071);
		values[10] = StringTable.Resolve(-1550029063);
		values[11] = StringTable.Resolve(-1550029007);
		values[12] = StringTable.Resolve(-1550028999);
		values[13] = StringTable.Resolve(-1550028991);
		values[14] = StringTable.Resolve(-1550028983);
		values[15] = StringTable.Resolve(-1550028975);
		values[16] = StringTable.Resolve(-1550028967);
		values[17] = StringTable.Resolve(-1550028959);
		values[18] = StringTable.Resolve(-1550028951);
		values[19] = StringTable.Resolve(-1550028943);
		values[20] = StringTable.Resolve(-1550028935);
		values[21] = StringTable.Resolve(-1550029183);
		values[22] = StringTable.Resolve(-1550029175);
		values[23] = StringTable.Resolve(-1550029167);
		values[24] = StringTable.Resolve(-1550029159);
		values[25] = StringTable.Resolve(-1550029151);
		StringTables.QuinaryLabels = values;
		// Defines the 12 keys from which every SegmentLabels array below is assembled; the key
		// values jump after index 5, so the table spans two separate runs of keys.
		values = new string[12];
		values[0] = StringTable.Resolve(-1550029231);
		values[1] = StringTable.Resolve(-1550029223);
		values[2] = StringTable.Resolve(-1550029215);
		values[3] = StringTable.Resolve(-1550029207);
		values[4] = StringTable.Resolve(-1550029199);
		values[5] = StringTable.Resolve(-1550029191);
		values[6] = StringTable.Resolve(-1550032511);
		values[7] = StringTable.Resolve(-1550032503);
		values[8] = StringTable.Resolve(-1550032495);
		values[9] = StringTable.Resolve(-1550032487);
		values[10] = StringTable.Resolve(-1550032479);
		values[11] = StringTable.Resolve(-1550032471);
		StringTables.SegmentLabelsA = values;
		// Same 12 keys as SegmentLabelsA, shifted left by four positions.
		values = new string[12];
		values[0] = StringTable.Resolve(-1550029199);
		values[1] = StringTable.Resolve(-1550029191);
		values[2] = StringTable.Resolve(-1550032511);
		values[3] = StringTable.Resolve(-1550032503);
		values[4] = StringTable.Resolve(-1550032495);
		values[5] = StringTable.Resolve(-1550032487);
		values[6] = StringTable.Resolve(-1550032479);
		values[7] = StringTable.Resolve(-1550032471);
		values[8] = StringTable.Resolve(-1550029231);
		values[9] = StringTable.Resolve(-1550029223);
		values[10] = StringTable.Resolve(-1550029215);
		values[11] = StringTable.Resolve(-1550029207);
		StringTables.SegmentLabelsB = values;
		// Four keys, A[6] to A[9], prefixed to a copy of the SegmentLabelsB sequence, so the
		// length is 4 + 12 = 16.
		values = new string[16];
		values[0] = StringTable.Resolve(-1550032511);
		values[1] = StringTable.Resolve(-1550032503);
		values[2] = StringTable.Resolve(-1550032495);
		values[3] = StringTable.Resolve(-1550032487);
		values[4] = StringTable.Resolve(-1550029199);
		values[5] = StringTable.Resolve(-1550029191);
		values[6] = StringTable.Resolve(-1550032511);
		values[7] = StringTable.Resolve(-1550032503);
		values[8] = StringTable.Resolve(-1550032495);
		values[9] = StringTable.Resolve(-1550032487);
		values[10] = StringTable.Resolve(-1550032479);
		values[11] = StringTable.Resolve(-1550032471);
		values[12] = StringTable.Resolve(-1550029231);
		values[13] = StringTable.Resolve(-1550029223);
		values[14] = StringTable.Resolve(-1550029215);
		values[15] = StringTable.Resolve(-1550029207);
		StringTables.SegmentLabelsC = values;
		// One key, A[4], prefixed to the SegmentLabelsC sequence, so the length is 1 + 16 = 17.
		values = new string[17];
		values[0] = StringTable.Resolve(-1550029199);
		values[1] = StringTable.Resolve(-1550032511);
		values[2] = StringTable.Resolve(-1550032503);
		values[3] = StringTable.Resolve(-1550032495);
		values[4] = StringTable.Resolve(-1550032487);
		values[5] = StringTable.Resolve(-1550029199);
		values[6] = StringTable.Resolve(-1550029191);
		values[7] = StringTable.Resolve(-1550032511);
		values[8] = StringTable.Resolve(-1550032503);
		values[9] = StringTable.Resolve(-1550032495);
		values[10] = StringTable.Resolve(-1550032487);
		values[11] = StringTable.Resolve(-1550032479);
		values[12] = StringTable.Resolve(-1550032471);
		values[13] = StringTable.Resolve(-1550029231);
		values[14] = StringTable.Resolve(-1550029223);
		values[15] = StringTable.Resolve(-1550029215);
		values[16] = StringTable.Resolve(-1550029207);
		StringTables.SegmentLabelsD = values;
		// Three keys, A[1] to A[3], prefixed to the SegmentLabelsD sequence, so the length is 3 +
		// 17 = 20.
		values = new string[20];
		values[0] = StringTable.Resolve(-1550029223);
		values[1] = StringTable.Resolve(-1550029215);
		values[2] = StringTable.Resolve(-1550029207);
		values[3] = StringTable.Resolve(-1550029199);
		values[4] = StringTable.Resolve(-1550032511);
		values[5] = StringTable.Resolve(-1550032503);
		values[6] = StringTable.Resolve(-1550032495);
		values[7] = StringTable.Resolve(-1550032487);
		values[8] = StringTable.Resolve(-1550029199);
		values[9] = StringTable.Resolve(-1550029191);
		values[10] = StringTable.Resolve(-1550032511);
		values[11] = StringTable.Resolve(-1550032503);
		values[12] = StringTable.Resolve(-1550032495);
		values[13] = StringTable.Resolve(-1550032487);
		values[14] = StringTable.Resolve(-1550032479);
		values[15] = StringTable.Resolve(-1550032471);
		values[16] = StringTable.Resolve(-1550029231);
		values[17] = StringTable.Resolve(-1550029223);
		values[18] = StringTable.Resolve(-1550029215);
		values[19] = StringTable.Resolve(-1550029207);
		StringTables.SegmentLabelsE = values;
		// Drops the first entry of the SegmentLabelsE sequence and keeps the next 11.
		values = new string[11];
		values[0] = StringTable.Resolve(-1550029215);
		values[1] = StringTable.Resolve(-1550029207);
		values[2] = StringTable.Resolve(-1550029199);
		values[3] = StringTable.Resolve(-1550032511);
		values[4] = StringTable.Resolve(-1550032503);
		values[5] = StringTable.Resolve(-1550032495);
		values[6] = StringTable.Resolve(-1550032487);
		values[7] = StringTable.Resolve(-1550029199);
		values[8] = StringTable.Resolve(-1550029191);
		values[9] = StringTable.Resolve(-1550032511);
		values[10] = StringTable.Resolve(-1550032503);
		StringTables.SegmentLabelsF = values;
		// Copies the SegmentLabelsF sequence except slot 3, which takes A[1]'s key instead of
		// A[6]'s; the two arrays differ only there.
		values = new string[11];
		values[0] = StringTable.Resolve(-1550029215);
		values[1] = StringTable.Resolve(-1550029207);
		values[2] = StringTable.Resolve(-1550029199);
		values[3] = StringTable.Resolve(-1550029223);
		values[4] = StringTable.Resolve(-1550032503);
		values[5] = StringTable.Resolve(-1550032495);
		values[6] = StringTable.Resolve(-1550032487);
		values[7] = StringTable.Resolve(-1550029199);
		values[8] = StringTable.Resolve(-1550029191);
		values[9] = StringTable.Resolve(-1550032511);
		values[10] = StringTable.Resolve(-1550032503);
		StringTables.SegmentLabelsG = values;
		// The title keys are resolved after all the arrays and appear nowhere else in the class.
		StringTables.PrimaryTitle = StringTable.Resolve(-1550032463);
		StringTables.SecondaryTitle = StringTable.Resolve(-1550032398);
		StringTables.TertiaryTitle = StringTable.Resolve(-1550032588);
		StringTables.QuaternaryTitle = StringTable.Resolve(-1550032733);
		return;
	}
}
