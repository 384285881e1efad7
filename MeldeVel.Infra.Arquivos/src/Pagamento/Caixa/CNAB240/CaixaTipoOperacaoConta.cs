/*
 * Three-character, zero-padded operation-type codes for accounts. Because they are strings, values
 * such as "001" keep their leading zeros when written out, which an int field would drop.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class CaixaTipoOperacaoConta
    {
        public const string TipoOperacaoContaCorrentePf = "001";
        public const string TipoOperacaoContaSimplesPf = "002";
        public const string TipoOperacaoContaCorrentePj = "003";
        public const string TipoOperacaoContaEntidadePublica = "006";
        public const string TipoOperacaoContaDepositoInstituicaoFinanceira = "007";
        public const string TipoOperacaoContaPupancaPf = "013";
        public const string TipoOperacaoContaPupancaPj = "022";
        public const string TipoOperacaoContaCaixaFacil = "023";
    }
}
