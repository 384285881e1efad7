/*
 * Belluno extract option code "VB000001" paired with its description text, the only option here.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    public static class TipoOpcaoExtratoBelluno
    {
        public const string ExtratoEletronicoBellunoV1 = "VB000001";
        public const string DescricaoExtratoEletronicoBellunoV1 = "Extrato Eletrônico Belluno V000001";
    }
}
