/*
 * Registers a user-defined field, IB_TipoImposto, on the SAP Business One table JDT1, with its
 * allowed values read from the database while the migration runs. Up and Down both build the field
 * descriptor through ObterCampoUsuarioIbTipoImpostoParaJDT1, which calls ObterValoresValidos. That
 * method gets two filters from ContruaListaDeFiltro, queries the links between bank payment forms
 * and payment means, and keeps only the payment forms those links mention. Services are resolved
 * from DefaultKernelBaseForDb, so it must be able to supply them when the migration runs.
 */
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231226092500, "Criaçao do Campo [IB_TipoImposto] na Tabela JDT1")]
    public class _20231226092500_Criacao_Campo_Tipo_Imposto_Na_Tabela_JDT1 : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoUsuarioIbTipoImpostoParaJDT1());
        }

        UserField ObterCampoUsuarioIbTipoImpostoParaJDT1()
        {
            var valoresValidos = ObterValoresValidos();

            // DefaultValue "0" matches the "Não Configurada" entry that ObterValoresValidos always
            // adds first.
            var registro = new UserField
            {
                SboTableName = "JDT1",
                FieldName = "IB_TipoImposto",
                FieldDescription = "Tipo de Imposto",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 7,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = valoresValidos,
                DefaultValue = "0",

            };


            return registro;
        }

        Dictionary<string, string> ObterValoresValidos()
        {
            var filtros = ContruaListaDeFiltro();

            // Each link is keyed by its bank payment form converted to int. ToDictionary throws if
            // two links share a form, and only the keys are used below.
            var vinculoFormaPagtoBancoMeioPagto = DefaultKernelBaseForDb.Resolve<ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>(this)
                .ObterPor(filtros).ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            var todasASFormasDePagamento = DefaultKernelBaseForDb.Resolve<ITodosOsTiposDeFormasDePagamentoBanco>(this).ObterTodos();

            // Example: if the links cover forms 3 and 5 and ObterTodos returns 1, 3 and 5, this
            // keeps 3 and 5, and the valid values become "0", "3" and "5".
            var formaPagamentoBanco = todasASFormasDePagamento.Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).ToList();

            var valoresValidos = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated key, so a payment form whose key is 0 would
            // collide with this entry.
            valoresValidos.Add("0", "Não Configurada");

            foreach (var forma in formaPagamentoBanco)
                valoresValidos.Add(forma.Key.ToString(), forma.Value);



            return valoresValidos;
        }

        /// <summary>
        /// Constroi filtro de vinculo de forma de pagamento banco por meio de pagamento e segmento do boleto
        /// </summary>
        /// <returns></returns>
        IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro()
        {
            List<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();

            IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento filtroPorMeioDePagamento =
                AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);

            // Setting the property on the returned instance changes the filter already held in the
            // list, so the final array carries this value.
            filtroPorMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.diPagamentoDePacote;

            IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto filtroPorSegmentoDoBoleto =
                AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);

            filtroPorSegmentoDoBoleto.SegmentoDoBoleto = Dominio.Pagamentos.Administracoes.Boletos.TipoSegmentoDeBoletoEnum.seg02Acrescimos;

            return filtros.ToArray();
        }

        TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros) where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            // Reuses a filter of type TT if the list already has one, so asking twice for the same
            // type never adds a second instance.
            var filtro = filtros.FirstOrDefault(c => c is TT);

            if (filtro is not null)
                return (TT)filtro;

            var novoFiltro = DefaultKernelBaseForDb.Resolve<TT>(this);

            filtros.Add(novoFiltro);

            return novoFiltro;
        }

        public override void Down()
        {
            // Down rebuilds the full descriptor, including a new query for valid values, before
            // handing it to Delete.
            UserFieldRepository.Delete(ObterCampoUsuarioIbTipoImpostoParaJDT1());
        }
    }
}
