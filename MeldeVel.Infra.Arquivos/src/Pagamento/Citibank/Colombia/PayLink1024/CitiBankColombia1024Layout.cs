/*
 * Describes the Citibank CBPLP 1024 payment layout for Colombia through ILayoutDePagamento: fixed
 * identifiers, the bank code and country it applies to, the layout type, and lookup tables of
 * payment purposes and return occurrences. Every property and method builds its value again on
 * each access, so no state is shared between calls or callers.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024
{
    public class CitiBankColombia1024Layout : ILayoutDePagamento
    {
        /// <summary>
        /// The code repeats the country and bank code that Paises and CodigosDeBanco return.
        /// </summary>
        public string CodigoDoLayout => "CO_009_CBPLP1024";

        public string DescricaoDoLayout => "Citibank CBPLP 1024 - Colômbia";

        /// <summary>
        /// A new list is built on each read, so a caller that changes it does not affect later
        /// reads; Paises works the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "009" };

        public List<string> Paises => new List<string> { "CO" };

        public int TipoLayout
        {
            get
            {
                return EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
            }
        }

        /// <summary>
        /// Maps two-digit purpose codes to descriptions. Codes 31 to 45 largely repeat 01 to 15 as
        /// with-validation variants, so 01 pairs with 31 and 15 with 45. A fresh dictionary is
        /// returned per call.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            var dic = new Dictionary<string, string>
            {
                ["01"] = "fornecedores",
                ["02"] = "Folha de pagamento",
                ["03"] = "Seguros",
                ["04"] = "Títulos de Capitalização",
                ["05"] = "TV a Cabo",
                ["06"] = "Medicamento Pré-Pago",
                ["07"] = "Clubes",
                ["08"] = "Faculdades",
                ["09"] = "Cota de Empréstimo",
                ["10"] = "Interesses",
                ["11"] = "Comissões",
                ["12"] = "Rendimentos",
                ["13"] = "Contribuições",
                ["14"] = "Cobrança de Taxas",
                ["15"] = "Outros",
                ["31"] = "Fornecedores (Com Validação) (Sugerido para Pagamentos do Fornecedor)",
                ["32"] = "Folha de Pagamento (com validação) (sugerido para 'Folha de pagamento Pagamentos)",
                ["33"] = "Seguro (Com Validação)",
                ["34"] = "Certificados de capitalização (com validação)",
                ["35"] = "TV Cable (Con Validación)",
                ["36"] = "Medicamento Pré-Pago (Com Validação)",
                ["37"] = "Clubes (Com Validação)",
                ["38"] = "Escolas (Com Validação)",
                ["39"] = "Taxa de empréstimo (com validação)",
                ["40"] = "Interesses (com validação)",
                ["41"] = "Comissões (com validação)",
                ["42"] = "Rendimentos (com validação)",
                ["43"] = "Contribuições (Com Validação)",
                ["44"] = "Cobrança de taxas (com validação)",
                ["45"] = "Outros (com validação)"
            };

            return dic;
        }

        public bool PixImplementado => false;  

        /// <summary>
        /// Only the default occurrence 00 is listed, and the same key appears in
        /// ObterSituacaoDasOcorrencias, which gives it the Nenhuma situation.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            var dic = new Dictionary<string, string>
            {
                ["00"] = "Ocorrência Padrão"
            };

            return dic;
        }

        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            var dic = new Dictionary<string, int>
            {
                ["00"] = Infra.Arquivos.Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Nenhuma.To<int>(),
            };

            return dic;
        }
    }
}
