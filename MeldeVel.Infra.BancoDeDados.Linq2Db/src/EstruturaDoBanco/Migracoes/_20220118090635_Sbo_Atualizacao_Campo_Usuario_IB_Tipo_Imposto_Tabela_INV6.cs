/*
 * Rewrites the IB_TipoImposto user field on the INV6 table so its valid values come from the bank
 * payment-form types that have a link to a payment method. ObterValoresValidos builds a filter set
 * through ContruaListaDeFiltro, asks the link repository for matching links, keeps only the
 * payment-form types whose key appears among those links, and adds the entry "0" first. The
 * resulting dictionary becomes ValidValues of the UserField passed to UserFieldRepository.Update.
 * Repositories and filters come from DefaultKernelBaseForDb, which must resolve them when Up runs.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using Ninject;
using SAPbobsCOM;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    
    [Migration(20220118090635, "Atualizacao do Campo [IB_TipoImposto] adicionar o imposto [12 - Outros Tributos com Código de Barras] na Tabela INV6")]
    public class _20220118090635_Sbo_Atualizacao_Campo_Usuario_IB_Tipo_Imposto_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
            => UserFieldRepository.Update(ObterCampoUsuarioIbTipoImpostoParaINV6());

        private UserField ObterCampoUsuarioIbTipoImpostoParaINV6()
        {
            var valoresValidos = ObterValoresValidos();
            // Values are stored as text keys; DefaultValue "0" selects the "Não Configurada" entry
            // that ObterValoresValidos always adds.
            UserField campoDeUsuarioIbTipoImposto = new UserField()
            {
                SboTableName = "INV6",
                FieldName = "IB_TipoImposto",
                FieldDescription = "Tipo de Imposto",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 7,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = valoresValidos,
                DefaultValue = "0",
            };
            return campoDeUsuarioIbTipoImposto;
        }

        private Dictionary<string, string> ObterValoresValidos()
        {
            var FormasDePagamentoComBoletoRetornados = ContruaListaDeFiltro();
            // Keys are each link's FormaDePagamentoBanco converted to int and values its Codigo;
            // ToDictionary throws if two links share a FormaDePagamentoBanco, and only the keys
            // are used below.
            var vinculoFormaPagtoBancoMeioPagto = DefaultKernelBaseForDb.Resolve<ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>(this).ObterPor(FormasDePagamentoComBoletoRetornados)
                                                                                                .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            var dados = new Dictionary<string, string>();
            // Keeps each payment-form type whose key matches a link key; if the links cover types
            // 3 and 7, only those two types are listed.
            var tiposDeFormasDePagamentoBanco = DefaultKernelBaseForDb.Resolve<ITodosOsTiposDeFormasDePagamentoBanco>(this)
                                                        .ObterTodos()
                                                        .Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key))
                                                        .ToList();

            // Dictionary.Add throws on a repeated key, so this list cannot also hold a
            // payment-form type keyed 0.
            dados.Add("0", "Não Configurada");
            foreach (var tipoFormaDePagamentoBanco in tiposDeFormasDePagamentoBanco)
                dados.Add(tipoFormaDePagamentoBanco.Key.ToString(), tipoFormaDePagamentoBanco.Value);

            return dados;
        }

        /// <summary>
        /// Builds two filters, one set to boleto payment methods and one to boleto segment O, and
        /// returns both in the array passed to ObterPor.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro()
        {
            var filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();
            var filtroVinclPorMeioDePagt = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            filtroVinclPorMeioDePagt.MeioDePagamento = TiposDeMeioPagamento.ComBoletos;

            var filtroVinclPorSgmtDeBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroVinclPorSgmtDeBoleto.SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.Segmento_O;
            return filtros.ToArray();
        }

        /// <summary>
        /// Returns the filter of type TT already in the list, or resolves a new one from the kernel
        /// and appends it, so each filter type appears at most once and repeated calls configure
        /// the same instance.
        /// </summary>
        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros) where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            TT filtroDoTipoExistenteNaLista = (TT)filtros.FirstOrDefault(c => c is TT);

            if (filtroDoTipoExistenteNaLista != null) 
                return filtroDoTipoExistenteNaLista;

            var novoFiltro = DefaultKernelBaseForDb.Resolve<TT>(this);
            filtros.Add(novoFiltro);
            return novoFiltro;
        }


        public override void Down()
        {
        }
    }
}
