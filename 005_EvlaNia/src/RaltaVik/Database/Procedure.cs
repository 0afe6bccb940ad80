namespace RaltaVik.Database
{
    /// <summary>
    /// Stored procedure with its parameters.
    /// </summary>
    public class Procedure
    {
        /// <summary>
        /// Name of the procedure.
        /// </summary>
        public readonly string Name = string.Empty;

        /// <summary>
        /// Parameters of the procedure, ordered by position.
        /// </summary>
        public ProcedureParameter[] Parameters = new ProcedureParameter[0];

        /// <summary>
        /// Creates a procedure with the given name.
        /// </summary>
        /// <param name="name">Name of the procedure</param>
        public Procedure(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Returns the name of the procedure.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
