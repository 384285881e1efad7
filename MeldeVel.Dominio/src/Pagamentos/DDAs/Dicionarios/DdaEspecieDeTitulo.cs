/*
 * Maps DDA title-kind codes 1 to 30 and 99 to descriptions, returning a new dictionary on each
 * call. Codes 31 to 98 have no entry, so indexer lookups there throw KeyNotFoundException.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaEspecieDeTitulo
    {
        public static Dictionary<short, string> GetDdaEspecieDeTitulo()
        {
            // Descriptions for 1 to 24 begin with a short abbreviation followed by a space, while
            // 25 to 30 and 99 carry only the full text. Code that splits off the first word as an
            // abbreviation therefore works only for the first group.
            return new Dictionary<short, string>()
            {
                {1, "CH Cheque"},
                {2, "DM Duplicata Mercantil"},
                {3, "DMI Duplicata Mercantil p/ Indicação"},
                {4, "DS Duplicata de Serviço"},
                {5, "DSI Duplicata de Serviço p/ Indicação"},
                {6, "DR Duplicata Rural"},
                {7, "LC Letra de Câmbio"},
                {8, "NCC Nota de Crédito Comercial"},
                {9, "NCE Nota de Crédito a Exportação"},
                {10, "NCI Nota de Crédito Industrial"},
                {11, "NCR Nota de Crédito Rural"},
                {12, "NP Nota Promissória"},
                {13, "NPR Nota Promissória Rural"},
                {14, "TM Triplicata Mercantil"},
                {15, "TS Triplicata de Serviço"},
                {16, "NS Nota de Seguro"},
                {17, "RC Recibo"},
                {18, "FAT Fatura"},
                {19, "ND Nota de Débito"},
                {20, "AP Apólice de Seguro"},
                {21, "ME Mensalidade Escolar"},
                {22, "PC Parcela de Consórcio"},
                {23, "NF Nota Fiscal"},
                {24, "DD Documento de Dívida"},
                {25, "Cédula de Produto Rural"},
                {26, "Warrant"},
                {27, "Dívida Ativa de Estado"},
                {28, "Dívida Ativa de Município"},
                {29, "Dívida Ativa da União"},
                {30, "Encargos condominiais"},
                {99, "Outros"},

            };
        }
    }
}
