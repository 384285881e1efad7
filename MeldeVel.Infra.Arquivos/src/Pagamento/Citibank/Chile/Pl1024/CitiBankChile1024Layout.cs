/*
 * Describes the Chile Citibank PL 1024 payment layout: its fixed identifiers, its bank code and
 * country lists, and lookup tables for purpose codes, occurrence codes and their situations. Each
 * table and list is built fresh on every call or property read.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024
{
    public class CitiBankChile1024Layout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "CL_0033_PL1024";

        public string DescricaoDoLayout => "Citibank PL 1024 - Chile";

        /// <summary>
        /// Each read of these list properties builds a new list, so a caller that changes one does
        /// not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "033" };

        public List<string> Paises => new List<string>() { "CL" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Maps three-digit purpose codes to labels. Some labels repeat under different codes, as
        /// with 015 and 115, so looking a code up by its label does not give a single answer.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            var finalidades = new Dictionary<string, string>
            {
                {"015", "Municípios"}, {"111", "Fisco, Departamentos Governamentais e Org. Descentralizado"},
                {"112", "Sistema De Previdência Pública"}, {"113", "Empresas Públicas"},
                {"114", "Grande Mineração De Cobre"}, {"115", "Municípios"},
                {"121", "Pessoas Físicas ou Jurídicas Sem Fins Lucrativos"}, {"122", "Pessoa Jurídica Com Fins De Lucro"},
                {"123", "Sistema De Previdência Privada"}, {"221", "Bancos Comerciais"},
                {"222", "Sociedades Financieras S.Privado"}, {"223", "Asc. Nac. De A. Ptmos e Cooperativas"},
                {"229", "Outros Intermediários Financeiros"}, {"301", "Outros Intermediários Financeiros"},
                {"302", "Bancos Estrangeiros"}, {"309", "Outro Setor Externo"}
            };
            return finalidades;
        }

        public bool PixImplementado => false;

        public Dictionary<string, string> ObterOcorrencias()
        {
            var ocorrencias = new Dictionary<string, string>
            {
                {"00", "Ocorrência Padrão"}
            };

            return ocorrencias;
        }

        /// <summary>
        /// Gives the single occurrence code 00 the Nenhuma situation, matching the one entry
        /// returned by ObterOcorrencias.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            var ocorrencias = new Dictionary<string, int> { { "00", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() } };

            return ocorrencias;
        }
    }
}
