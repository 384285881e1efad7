/*
 * Replaces the INV6 user field IB_GNRE with IB_TipoImposto, whose valid values are read at run
 * time from the payment configuration. ObterValoresValidos resolves link and type repositories
 * from DefaultKernelBaseForDb, restricts links to the boleto payment method with the
 * taxes-with-barcode segment, and keeps only payment-form types those links reference, plus a "0"
 * entry. ContruaListaDeFiltro and AdicionaFiltroVinculoFormaPagtoBanco assemble the filter array
 * for the link query. Down rebuilds the definition, so it queries the same configuration again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190429173950, "Criaçao do Campo [IB_TipoImposto] na Tabela INV6")]
    public class _20190429173950_Sbo_Criacao_Campo_Usuario_IB_Tipo_Imposto_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
        {
            // Drops IB_GNRE first; this definition matches the one added by
            // _20190426093512_Sbo_Criacao_Campo_Usuario_IB_GNRE_Tabela_INV6.
            UserFieldRepository.Delete(ObterCampoUsuarioIbGnreParaINV6());
            UserFieldRepository.Add(ObterCampoUsuarioIbTipoImpostoParaINV6());
        }


        private UserField ObterCampoUsuarioIbTipoImpostoParaINV6()
        {
            var validValues = ObterValoresValidos();
            // EditSize 7 caps the stored code at seven characters, so type keys written as strings
            // must fit; the default "0" is the "Não Configurada" entry.
            var campo = new UserField
            {
                SboTableName = "INV6",
                FieldName = "IB_TipoImposto",
                FieldDescription = "Tipo de Imposto",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 7,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = validValues,
                DefaultValue = "0"
            };
            return campo;
        }

        private Dictionary<string, string> ObterValoresValidos()
        {
            var filtros = ContruaListaDeFiltro();
            // Keys are FormaDePagamentoBanco converted to int; two links with the same value would
            // make ToDictionary throw.
            var vinculoFormaPagtoBancoMeioPagto = DefaultKernelBaseForDb.Resolve<ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>(this)
                .ObterPor(filtros)
                .ToDictionary(c=>c.FormaDePagamentoBanco.To<int>(), c=> c.Codigo);

            var dicionario = new Dictionary<string, string>();

            // Keeps only types whose key appears among the link keys. Example: links for 30 and 31
            // with types 30, 31 and 32 leave 30 and 31.
            var tiposDeFormasDePagamento = DefaultKernelBaseForDb.Resolve<ITodosOsTiposDeFormasDePagamentoBanco>(this).ObterTodos()
                .Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).ToList();

            // Added first, so a type with key 0 would make the later Add throw on the duplicate
            // key.
            dicionario.Add("0", "Não Configurada");
            foreach (var tipo in tiposDeFormasDePagamento)
                dicionario.Add(tipo.Key.ToString(), tipo.Value);

            return dicionario;
        }

        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro()
        {
            var filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();
            var filtroMeioPagto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            filtroMeioPagto.MeioDePagamento = TiposDeMeioPagamento.Boleto;
            
            var filtroSegmentoDoBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroSegmentoDoBoleto.SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.TributosComCodigoDeBarras;

            return filtros.ToArray();
        }


        /// <summary>
        /// Returns the filter of type TT already in the list, if any, otherwise resolves a new one
        /// and appends it, so each filter type appears once and the caller sets its property on the
        /// returned instance.
        /// </summary>
        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros)
            where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            var filtroEncontrado = filtros.FirstOrDefault(c => c is TT);
            if (filtroEncontrado != null) return (TT)filtroEncontrado;

            var filtro = DefaultKernelBaseForDb.Resolve<TT>(this);
            filtros.Add(filtro);
            return filtro;
        }

        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoUsuarioIbTipoImpostoParaINV6());
        }

        private UserField ObterCampoUsuarioIbGnreParaINV6()
        {
            var campo = new UserField
            {
                SboTableName = "INV6",
                FieldName = "IB_GNRE",
                FieldDescription = "GNRE",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 1,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = new Dictionary<string, string> { { "1", "Sim" }, { "0", "Não" } },
                DefaultValue = "0"
            };
            return campo;
        }
    }
}
