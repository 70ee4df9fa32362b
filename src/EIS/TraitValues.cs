/*
 * Validates and compares trait values kept as text, keyed by a data type name matched ignoring
 * case. IsValid decides whether a text parses under its type, and Fits pairs each type with its
 * MatchingAlgorithm class. Matches expects Fits to hold and dispatches on the algorithm's class,
 * either to Text for phrase matches or to Compare, which turns the enum value's name and a
 * comparison sign into a boolean.
 */
using System;
using System.Globalization;
using System.Linq;
using MinoTia.HL7.ITS.Extension.EIS;

namespace MinoTia.EIS
{
    /// <summary>
    /// The trait data types, their values as text and the matching algorithms that compare them.
    /// </summary>
    public static class TraitValues
    {
        /// <summary>
        /// The data types, compared ignoring case.
        /// </summary>
        public static readonly string[] DataTypes = { "String", "Bool", "Byte", "Int", "Real", "DateTime", "Role" };

        /// <summary>
        /// Whether the text is one of the data types.
        /// </summary>
        public static bool IsDataType(string dataType) => DataTypes.Contains(dataType, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Whether a given data type is empty or, ignoring case, the trait's own.
        /// </summary>
        public static bool IsDataTypeOf(string given, string dataType) =>
            string.IsNullOrEmpty(given) || string.Equals(given, dataType, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Whether the value is a text of the data type.
        /// </summary>
        public static bool IsValid(string dataType, string value)
        {
            // String, Role and any unknown name reach the default case and accept every non-null
            // text.
            switch (dataType.ToLowerInvariant())
            {
                // Case-sensitive, so "True" or "1" is rejected.
                case "bool": return value == "true" || value == "false";
                case "byte": return Bytes(value) != null;
                // Any whole number in long range with an optional sign: "-42" is valid, "4.0" is
                // not.
                case "int": return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out _);
                case "real": return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
                // RoundtripKind keeps a trailing Z or offset, so parsing here agrees with Order.
                case "datetime": return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out _);
                default: return value != null;
            }
        }

        /// <summary>
        /// Whether the matching algorithm is the one of the data type.
        /// </summary>
        public static bool Fits(string dataType, MatchingAlgorithm algorithm)
        {
            switch (dataType.ToLowerInvariant())
            {
                case "string": return algorithm is MatchingAlgorithmString;
                case "bool": return algorithm is MatchingAlgorithmBool;
                case "byte": return algorithm is MatchingAlgorithmByte;
                case "role": return algorithm is MatchingAlgorithmRole;
                // Int, Real, DateTime and any other name share this one algorithm class.
                default: return algorithm is MatchingAlgorithmIntRealDateTime;
            }
        }

        /// <summary>
        /// Whether a stored value meets a criterion under the algorithm, which fits the data type.
        /// </summary>
        public static bool Matches(string dataType, MatchingAlgorithm algorithm, string stored, string criterion)
        {
            // Case order matters: the Role guards are tried top to bottom before the unguarded
            // Role case.
            switch (algorithm)
            {
                case MatchingAlgorithmString s: return Text(s.value.ToString(), stored, criterion);
                // The criterion is ignored; true when the stored text has no '^'.
                case MatchingAlgorithmRole r when r.value == MatchingAlgorithmsRole.ScoperIsNull: return !stored.Contains("^");
                // Role values at or below EndsWithIgnoreCase in enum order go to Text, which
                // switches on the value's name.
                case MatchingAlgorithmRole r when r.value <= MatchingAlgorithmsRole.EndsWithIgnoreCase: return Text(r.value.ToString(), stored, criterion);
                // The remaining Role values become an ordering ignoring case, handed to Compare by
                // name.
                case MatchingAlgorithmRole r: return Compare(r.value.ToString(), string.Compare(stored, criterion, StringComparison.OrdinalIgnoreCase));
                // Ordinal text order, so "false" sorts below "true".
                case MatchingAlgorithmBool b: return Compare(b.value.ToString(), string.CompareOrdinal(stored, criterion));
                // Only equality is known: equal decoded bytes give 0, any difference gives 1, so
                // IsGratherThan holds for every difference and IsSmallerThan never does.
                case MatchingAlgorithmByte y: return Compare(y.value.ToString(), Bytes(stored).SequenceEqual(Bytes(criterion)) ? 0 : 1);
                default: return Compare(((MatchingAlgorithmIntRealDateTime)algorithm).value.ToString(), Order(dataType, stored, criterion));
            }
        }

        private static byte[] Bytes(string value)
        {
            // Null or non-Base64 input yields null, which IsValid reads as invalid.
            try { return Convert.FromBase64String(value); }
            catch (Exception e) when (e is FormatException || e is ArgumentNullException) { return null; }
        }

        private static bool Text(string algorithm, string stored, string criterion)
        {
            // Both sides are lowered with the invariant culture, so the ordinal checks below
            // ignore case.
            stored = stored.ToLowerInvariant();
            criterion = criterion.ToLowerInvariant();
            switch (algorithm)
            {
                case "ContainsPhraseIgnoreCase": return stored.Contains(criterion);
                case "IdenticalIgnoreCase": return stored == criterion;
                case "BeginsWithIgnoreCase": return stored.StartsWith(criterion, StringComparison.Ordinal);
                // Any other name is treated as ends-with.
                default: return stored.EndsWith(criterion, StringComparison.Ordinal);
            }
        }

        private static bool Compare(string algorithm, int order)
        {
            switch (algorithm)
            {
                // Order is a CompareTo sign; for example 10 against 9 gives a positive sign and
                // holds here.
                case "IsGratherThan": return order > 0;
                case "IsSmallerThan": return order < 0;
                case "IsEqualTo": return order == 0;
                // Any other name means not equal.
                default: return order != 0;
            }
        }

        private static int Order(string dataType, string stored, string criterion)
        {
            var culture = CultureInfo.InvariantCulture;
            switch (dataType.ToLowerInvariant())
            {
                // Numeric order: "10" against "9" is positive, where ordinal text order would be
                // negative.
                case "int": return long.Parse(stored, culture).CompareTo(long.Parse(criterion, culture));
                case "real": return double.Parse(stored, culture).CompareTo(double.Parse(criterion, culture));
                default: return DateTime.Parse(stored, culture, DateTimeStyles.RoundtripKind).CompareTo(DateTime.Parse(criterion, culture, DateTimeStyles.RoundtripKind));
            }
        }
    }
}
