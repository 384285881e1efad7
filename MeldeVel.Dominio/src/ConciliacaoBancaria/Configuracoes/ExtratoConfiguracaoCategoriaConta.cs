/*
 * Holds one entry in a category's Contas list: an agency and bank account with its own ledger and
 * transitory accounts, project and five dimensions. CategoriaId points back to the category, and
 * nothing here enforces that link.
 */
namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public class ExtratoConfiguracaoCategoriaConta
    {
        public int Id { get; set; }
        public int CategoriaId { get; set; }
        public string Agencia { get; set; }
        public string ContaBancaria { get; set; }
        public string ContaContabil { get; set; }
        public string ContaTransitoria { get; set; }
        public string Projeto { get; set; }
        public string Dimensao1 { get; set; }
        public string Dimensao2 { get; set; }
        public string Dimensao3 { get; set; }
        public string Dimensao4 { get; set; }
        public string Dimensao5 { get; set; }
    }
}
