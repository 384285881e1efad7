// Stand-in for the maker's Obberel.DI (not published): AlterProcedure, which keeps an add-on's
// block of code inside a procedure of the company database (SAP Business One's
// SBO_SP_TransactionNotification). The block sits between a start and an end marker; an update
// replaces the block, or inserts it before the procedure's closing lines, and recreates the
// procedure on the configured connection.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Obberel.DI
{
    public partial class AlterProcedure
    {
        public struct SpNames
        {
            public const string TransNotification = "SBO_SP_TransactionNotification";
            public const string PostTransNotice = "SBO_SP_PostTransactionNotice";
        }

        /// <summary>The procedure's text; empty when the database has no such procedure.</summary>
        public string GetDefinition(string procName, string companyDb)
        {
            var connection = Connection.Instance;
            var definition = connection.IsHana
                ? connection.Scalar<string>("SELECT \"DEFINITION\" FROM \"SYS\".\"PROCEDURES\" WHERE \"SCHEMA_NAME\" = @p0 AND \"PROCEDURE_NAME\" = @p1",
                    new DbParameterValue("@p0", companyDb), new DbParameterValue("@p1", procName))
                : connection.Scalar<string>("SELECT OBJECT_DEFINITION(OBJECT_ID(@p0))",
                    new DbParameterValue("@p0", "[" + companyDb + "].[dbo].[" + procName + "]"));
            return definition ?? string.Empty;
        }

        public bool Exists(string procName, string companyDb, string startText) =>
            GetDefinition(procName, companyDb).IndexOf(startText, StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>Puts the body between the markers, replacing what they held.</summary>
        public void UpdateProc(string procName, string companyDb, string startText, string endText, StringBuilder body)
        {
            var definition = GetDefinition(procName, companyDb);
            if (definition.Length == 0)
                throw new InvalidOperationException("Procedure " + procName + " não encontrada em " + companyDb + ".");

            var block = startText + Environment.NewLine + body + endText + Environment.NewLine;
            var start = definition.IndexOf(startText, StringComparison.OrdinalIgnoreCase);
            var end = start < 0 ? -1 : definition.IndexOf(endText, start, StringComparison.OrdinalIgnoreCase);

            if (start >= 0 && end >= 0)
            {
                var after = end + endText.Length;
                if (after < definition.Length && definition[after] == '\r') after++;
                if (after < definition.Length && definition[after] == '\n') after++;
                definition = definition.Substring(0, start) + block + definition.Substring(after);
            }
            else
            {
                definition = definition.Insert(ClosingPosition(definition), block);
            }

            Recreate(procName, companyDb, definition);
        }

        /// <summary>Declares the HANA variables the procedure lacks, after its first BEGIN.</summary>
        public void AddVariablesToHanaProcedure(string procName, string companyDb, string[] variables)
        {
            var definition = GetDefinition(procName, companyDb);
            var begin = Regex.Match(definition, @"\bbegin\b", RegexOptions.IgnoreCase);
            if (!begin.Success)
                return;

            var declarations = new StringBuilder();
            foreach (var variable in variables)
            {
                var name = variable.Trim().Split(' ')[0];
                if (!Regex.IsMatch(definition, @"\bdeclare\s+" + Regex.Escape(name) + @"\b", RegexOptions.IgnoreCase))
                    declarations.AppendLine("DECLARE " + variable + ";");
            }

            if (declarations.Length == 0)
                return;

            var position = begin.Index + begin.Length;
            Recreate(procName, companyDb, definition.Insert(position, Environment.NewLine + declarations));
        }

        /// <summary>Before SAP's "-- Select the return values" lines, else before the last END.</summary>
        private static int ClosingPosition(string definition)
        {
            var marker = definition.IndexOf("-- Select the return values", StringComparison.OrdinalIgnoreCase);
            if (marker >= 0)
                return marker;
            var ends = Regex.Matches(definition, @"\bend\b", RegexOptions.IgnoreCase);
            return ends.Count > 0 ? ends[ends.Count - 1].Index : definition.Length;
        }

        private static void Recreate(string procName, string companyDb, string definition)
        {
            var connection = Connection.Instance;
            if (connection.IsHana)
            {
                connection.Execute("DROP PROCEDURE \"" + companyDb + "\".\"" + procName + "\"");
                connection.Execute(definition);
            }
            else
            {
                var alter = Regex.Replace(definition, @"\bcreate\s+proc(edure)?\b", "ALTER PROCEDURE", RegexOptions.IgnoreCase);
                connection.Execute("EXEC [" + companyDb + "].[dbo].[sp_executesql] @p0", new DbParameterValue("@p0", alter));
            }
        }
    }
}
