/*
 * Service-type codes; a member without a value follows the previous one, so VendaDeAcoes is 11.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Enumeradores
{
    public enum HsbcEnumTipoServico
    {
        LiquidacaoDeTituloHsbceOutroBanco=1,
        PagamentoDividendos=10, 
        VendaDeAcoes,
        PagamentoFornecedores=20,
        PagamentoContasTributosImpostosBarrasEdarfCampoAcampo=22,
        PagamentoEmprestimos=34,
        PagamentoDeComissoes=36,
        PagamentoLojistas=40,
        /// <summary>
        /// Accented letters are valid in C# identifiers, so code that refers to this member or to
        /// the next must spell it exactly.
        /// </summary>
        TransferênciaDeTitularidade=50,
        PagamentoDespesaViajanteEmTrânsito=60,
        /// <summary>
        /// These two follow the explicit 60 and take 61 and 62.
        /// </summary>
        PagamentoAdiantamentoAcertoDespesaDeViagens,
        ReembolsoDeDespesa,
        PagamentoAutorizado=70,
        PagamentoBeneficios=90,
        /// <summary>
        /// These two take 91 and 92, before the explicit 95.
        /// </summary>
        PagamentoAssistenciaMedicaOdontologica,
        PagamentoPisPasep,
        PagamentoDaGuiaDaPrevidenciaSocial=95
    }
}
