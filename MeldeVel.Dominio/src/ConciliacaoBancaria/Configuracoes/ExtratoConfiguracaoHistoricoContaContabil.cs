/*
 * Pairs a history text with a ledger account and its description for the category identified by
 * CategoriaId.
 */
namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public class ExtratoConfiguracaoHistoricoContaContabil
    {
        public int Id { get; set; }
        public int CategoriaId { get; set; }
        public string Historico { get; set; }
        public string ContaContabil { get; set; }
        public string ContaContabilDescricao { get; set; }
    }
}
