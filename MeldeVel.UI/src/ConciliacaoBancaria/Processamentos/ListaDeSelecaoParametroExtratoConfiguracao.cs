/*
 * Describes the selection list of bank statement configurations: five columns mapped from
 * ExtratoConfiguracao properties, a screen title, and the field searched by default. Callers read
 * these through the IListaDeSelecaoParametro members.
 */
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using System.Collections.Generic;
using static MeldeVel.UI.Comum.ListaDeSelecao.Extencoes.ExtencoesParaCampoColuna;

namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
    public class ListaDeSelecaoParametroExtratoConfiguracao : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The default search field comes from nameof, so it matches the BancoCodigo property name.
        /// </summary>
        public ListaDeSelecaoParametroExtratoConfiguracao(string campoPadraoPesquisa = nameof(ExtratoConfiguracao.BancoCodigo))
        {
            var colunas = new List<CampoColuna>
            {
                new CampoColuna().Para<ExtratoConfiguracao, object>(c => c.BancoCodigo, "Codigo",TipoDaColuna.Texto,10),
                new CampoColuna().Para<ExtratoConfiguracao, object>(c => c.BancoNome, "Nome",TipoDaColuna.Texto,100),
                new CampoColuna().Para<ExtratoConfiguracao, object>(c => c.Layout, "Layout",TipoDaColuna.Enum),
                new CampoColuna().Para<ExtratoConfiguracao, object>(c => c.DefinirComoPadrao, "Definido como Padrão",TipoDaColuna.Booleano),
                new CampoColuna().Para<ExtratoConfiguracao, object>(c => c.ProcessarPeloServico, "Processado pelo Serviço",TipoDaColuna.Booleano),
            };

            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Configuração de Bancos para Extrato Bancário";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
