/*
 * Holds the SQL dialect options: identifier brackets, case handling, row-count limiting syntax,
 * ordering qualification, and statement terminator.
 */
namespace RaltaVik.Database.SqlFormats;

public enum BracketFormat { None, Square };
public enum CaseFormat { NotApplicable, UCase, Upper };
public enum CountFormat { Limit, RowNum, Top, Fetch };
public enum QualifyFormat { Default, OrderByTable, OrderBySchema };
public enum TerminatorFormat { None, Semicolon };
