/*
 * Holds five read-only dialect settings, fixed at construction. DataSource copies these into its
 * own state when building a statement, to choose brackets, table qualification, terminator and
 * row-limit syntax.
 */
namespace RaltaVik.Database.SqlFormats
{
    public class SqlFormat
    {
        public readonly BracketFormat BracketFormat;
        public readonly CaseFormat CaseFormat;
        public readonly QualifyFormat QualifyFormat;
        public readonly TerminatorFormat TerminatorFormat;
        public readonly CountFormat CountFormat;

        /// <summary>
        /// Each argument is stored as given; no combination is checked.
        /// </summary>
        public SqlFormat(BracketFormat bracketFormat, CaseFormat caseFormat, QualifyFormat qualifyFormat,
                            TerminatorFormat terminatorFormat, CountFormat countFormat)
        {
            BracketFormat = bracketFormat;
            CaseFormat = caseFormat;
            QualifyFormat = qualifyFormat;
            TerminatorFormat = terminatorFormat;
            CountFormat = countFormat;
        }
    }
}
