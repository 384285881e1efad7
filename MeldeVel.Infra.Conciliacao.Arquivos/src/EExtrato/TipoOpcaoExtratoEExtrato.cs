/*
 * E-Extrato sales and payment extract option code "EEX64", for version 6.4, paired with its
 * description.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato
{
    public static class TipoOpcaoExtratoEExtrato
    {
        public const string ExtratoEletronicoEExtratoV64 = "EEX64";
        public const string DescricaoExtratoEletronicoEExtratoV64 = "Extrato Eletrônico Venda e Pagamento V6.4 - E-Extrato";
    }
}
