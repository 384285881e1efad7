/*
 * Converts document status and item/service type codes between text and enums, with unknowns
 * becoming NaoInformado in one direction or null in the other. It also turns an object type number
 * into table names through a fixed code table. ObterTabelaParaObjeto builds the header name by
 * prefixing "O" and builds line table names by appending the table enum's number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    /// <summary>
    /// SAP Business One document codes: the DocStatus ("O"/"C") and DocType ("I"/"S") columns as
    /// enums, and the tables of a document object (header O + code, e.g. OINV; line tables code +
    /// number, e.g. INV1, INV6).
    /// </summary>
    public static class TipoDeObjetosDoSapExtencao
    {
        /// <summary>
        /// Keys are positive; lookups take the absolute value, so negative types find the same
        /// code.
        /// </summary>
        private static readonly Dictionary<int, string> CodigosDasTabelas = new Dictionary<int, string>
        {
            { 13, "INV" }, { 14, "RIN" }, { 15, "DLN" }, { 16, "RDN" }, { 17, "RDR" }, { 18, "PCH" },
            { 19, "RPC" }, { 20, "PDN" }, { 21, "RPD" }, { 22, "POR" }, { 23, "QUT" }, { 24, "RCT" },
            { 25, "DPS" }, { 30, "JDT" }, { 46, "VPM" }, { 58, "INM" }, { 59, "IGN" }, { 60, "IGE" },
            { 67, "WTR" }, { 69, "IPF" }, { 112, "DRF" }, { 132, "CIN" }, { 162, "MRV" }, { 163, "CPI" },
            { 164, "CPV" }, { 165, "CSI" }, { 166, "CSV" }, { 182, "BOT" }, { 202, "WOR" }, { 203, "DPI" },
            { 204, "DPO" }, { 540000006, "PQT" }, { 1250000025, "OAT" },
        };

        public static StatusDoDocumentoEnum GetStatusDoDocumentoEnum(this string status)
        {
            // Trimmed and upper-cased, so " o " is Aberto; null or any other text gives
            // NaoInformado.
            switch (status?.Trim().ToUpperInvariant())
            {
                case "O": return StatusDoDocumentoEnum.Aberto;
                case "C": return StatusDoDocumentoEnum.Fechado;
                default: return StatusDoDocumentoEnum.NaoInformado;
            }
        }

        /// <summary>
        /// Shares its name with the string overload and is told apart by parameter type;
        /// NaoInformado returns null.
        /// </summary>
        public static string GetStatusDoDocumentoEnum(this StatusDoDocumentoEnum status)
        {
            switch (status)
            {
                case StatusDoDocumentoEnum.Aberto: return "O";
                case StatusDoDocumentoEnum.Fechado: return "C";
                default: return null;
            }
        }

        /// <summary>
        /// Not an extension method, so it is called on the class; the input is trimmed and compared
        /// case-insensitively, like the status parse.
        /// </summary>
        public static TipoDeItemServicoEnum GetTipoDeItemServicoEnum(string tipo)
        {
            switch (tipo?.Trim().ToUpperInvariant())
            {
                case "I": return TipoDeItemServicoEnum.Item;
                case "S": return TipoDeItemServicoEnum.Servico;
                default: return TipoDeItemServicoEnum.NaoInformado;
            }
        }

        public static string GetTipoDeItemServicoEnum(TipoDeItemServicoEnum tipo)
        {
            switch (tipo)
            {
                case TipoDeItemServicoEnum.Item: return "I";
                case TipoDeItemServicoEnum.Servico: return "S";
                default: return null;
            }
        }

        /// <summary>
        /// Returns the enum member's name as declared.
        /// </summary>
        public static string ObterNome(this ObjetoDeDocumentoEnum objeto) => objeto.ToString();

        /// <summary>
        /// The table of the object type (reserve invoices, -13 and -18, share their invoices'
        /// tables); an unknown type throws.
        /// </summary>
        public static string ObterTabelaParaObjeto(this int tipoDoObjeto, TipoDeObjectoEnum tabela = TipoDeObjectoEnum.Documento)
        {
            // Example: -13 and 13 both find "INV"; a type not in the table throws
            // ArgumentException.
            if (!CodigosDasTabelas.TryGetValue(Math.Abs(tipoDoObjeto), out var codigo))
                throw new ArgumentException($"Tipo de objeto do SAP sem tabela conhecida: {tipoDoObjeto}");

            // The enum's numeric value is appended, so for type 13 a member worth 1 gives "INV1",
            // while Documento gives "OINV".
            return tabela == TipoDeObjectoEnum.Documento ? "O" + codigo : codigo + (int)tabela;
        }

        /// <summary>
        /// Each type is mapped on its own and duplicates collapse, so [13, -13] gives a single
        /// "OINV"; the first unknown type throws.
        /// </summary>
        public static List<string> ObterTabelaParaObjeto(this List<int> tiposDosObjetos, TipoDeObjectoEnum tabela = TipoDeObjectoEnum.Documento)
            => tiposDosObjetos.Select(t => ObterTabelaParaObjeto(t, tabela)).Distinct().ToList();
    }
}
