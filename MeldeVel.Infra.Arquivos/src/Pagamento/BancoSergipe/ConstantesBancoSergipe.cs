/*
 * Holds the string codes for the clearing chamber of DOC, TED and ISPB-based transfers, and the
 * numeric movement types for inclusion, change and exclusion.
 */
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe
{
    public class CodigoCamaraCompensadoraBancoSergipe
    {
        public const string CamaraCompensadoraParaDoc = "700";
        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaCodigoIspbInstituicaoFinanceira = "988";
    }

    public class TipoDeMovimentoBancoSergipe
    {
        public const Int32 INCLUSAO = 0;
        public const Int32 ALTERACAO = 5;
        public const Int32 EXCLUSAO = 9;
    }
}
