/*
 * Groups constant codes for Banco Tokio payment records: clearing-house codes for TED and DOC,
 * registration types, and movement types.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio
{
    public class CodigosCamaraCompensadoraBancoTokio
    {
        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaDoc = "700";
    }

    public class EnumTipoInscricaoDaEmpresaBancoTokio
    {
        public const int TipoCnpjEmpresa = 2;
        /// <summary>
        /// Same value as TipoCnpjEmpresa.
        /// </summary>
        public const int CNPJ = 2;
        public const int CPF = 1;
    }

    public class TipoDeMovimentoBancoTokio
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
