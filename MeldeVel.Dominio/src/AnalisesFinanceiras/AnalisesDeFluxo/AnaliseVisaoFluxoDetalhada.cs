/*
 * A detailed cash-flow row holds one movement's date, accounts, partner, entry and exit amounts
 * and running total. The display-name properties join a code with a stored name when read, and
 * return an empty string when their key is missing, so each setter stores only the name part.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    public class AnaliseVisaoFluxoDetalhada
    {
        private string _itemDeFluxoNome;
        private string _projetoNome;
        private string _filialNome;
        private string _categoriaFinanceiraNome;

        public System.DateTime Data { get; set; }

        public string ContaContabil { get; set; }

        public string ContaContabilNome { get; set; }

        public int ItemDeFluxo { get; set; }

        /// <summary>
        /// The key here is the stored name, not the code: ItemDeFluxo 5 with name "Vendas" reads "5
        /// - Vendas", while an empty name reads "" even if the code is set.
        /// </summary>
        public string ItemDeFluxoNome { get => !string.IsNullOrEmpty(_itemDeFluxoNome) ? string.Format("{0} - {1}", ItemDeFluxo, _itemDeFluxoNome) : ""; set => _itemDeFluxoNome = value; }
        public string Projeto { get; set; }

        /// <summary>
        /// An empty Projeto gives ""; otherwise the stored name is appended as is, so a project
        /// "P1" with no name reads "P1 - ".
        /// </summary>
        public string ProjetoNome { get => !string.IsNullOrEmpty(Projeto) ? Projeto + " - " + _projetoNome : ""; set => _projetoNome = value; }
        public int FilialCodigo { get; set; }

        /// <summary>
        /// A zero or negative FilialCodigo gives "".
        /// </summary>
        public string FilialNome { get => FilialCodigo > 0 ? string.Format("{0} - {1}", FilialCodigo, _filialNome) : ""; set => _filialNome = value; }
        public string TipoFluxo { get; set; }

        public string TipoDocumento { get; set; }

        public int DocumentoId { get; set; }

        public string Documento { get; set; }

        public string CategoriaFinanceira { get; set; }
        public string Contrato { get; set; }

        /// <summary>
        /// Same rule as ProjetoNome, keyed on CategoriaFinanceira.
        /// </summary>
        public string CategoriaFinanceiraNome { get => !string.IsNullOrEmpty(CategoriaFinanceira) ? CategoriaFinanceira + " - " + _categoriaFinanceiraNome : ""; set => _categoriaFinanceiraNome = value; }

        public string ParceiroCodigo { get; set; }

        public string ParceiroNome { get; set; }

        public string ParceiroCnpjCpf { get; set; }

        public decimal Entrada { get; set; }

        public decimal Saida { get; set; }

        public decimal Acumulado { get; set; }

        public string ContaContraPartida { get; set; }

        public string ContaContraPartidaNome { get; set; }

        public string CentroDeCusto { get; set; }

        public System.DateTime? DataDocumento { get; set; }

        public int NumeroDocumento { get; set; }

    }
}
