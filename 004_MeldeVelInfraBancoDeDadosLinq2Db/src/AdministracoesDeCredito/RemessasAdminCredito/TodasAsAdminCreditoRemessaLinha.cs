using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito
{
    public partial class TodasAsAdminCreditoRemessaLinha : Repositorio<AdminCreditoRemessaLinha>, ITodasAsAdminCreditoRemessaLinha
    {
        /// <summary>
        /// Repository for remittance lines.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        public TodasAsAdminCreditoRemessaLinha(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }

        public void Incluir(List<AdminCreditoRemessaLinha> remessaBoletos)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, remessaBoletos.ToArray());
        }

        public List<AdminCreditoRemessaLinha> ObterPor(int remessaId, int tipoMovimentoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // Cessao movements read from the reconciliation query, and every other type reads
                // from the regular remittance query. Both are then narrowed to the batch.
                var borderos = tipoMovimentoId == ((int)EnumTipoDeMovimentoGenerico.Cessao) ? ObterQueryArquivosAdministracaoDeCreditoParaRemessaConciliacao(db) : ObterQueryArquivosAdministracaoDeCreditoParaRemessa(db);
                return borderos.Where(c => c.RemessaId == remessaId).ToList();
            });
        }

        public List<AdminCreditoRemessaLinha> ObterPor(List<string> documentosIds, int tipoMovimentoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var linhas = ObterTabela<AdminCreditoRemessaLinha>(db);

                // A line must match both a listed document id and the movement type. An empty
                // document list returns nothing.
                return linhas.Where(x => documentosIds.Contains(x.DocumentoId) && x.MovimentoId == tipoMovimentoId).ToList();
            });
        }

        public void Remover(int remessaId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        public void Remover(List<int> codigoArquivo)
        {
            ExecutarComBancoETabela<AdminCreditoRemessaLinha>(_bancoDeDadosAddon.BancoDeDados, (db, table) =>
            {
                // Despite the parameter name, the match is on the line's own Codigo. The delete is
                // set-based.
                table.Where(p => codigoArquivo.Contains(p.Codigo)).Delete();
                return null;
            });
        }

        /// <summary>
        /// This ANDs together every non-null filter expression in array order. It returns null when
        /// the array is empty or every filter gives null.
        /// </summary>
        private Expression<Func<AdminCreditoRemessaLinha, bool>> MontaExpressaoDeFiltro(IFiltraAdminCreditoRemessaLinha[] filtros)
        {
            Expression<Func<AdminCreditoRemessaLinha, bool>> expressao = null;

            foreach (var filtro in filtros)
            {
                var novaExpressao = filtro.ObterExpressaoParaFiltro();

                if (novaExpressao != null)
                    expressao = expressao != null ? expressao.CombinarComAClausulaAnd(novaExpressao) : novaExpressao;
            }

            return expressao;
        }

        public List<AdminCreditoRemessaLinha> ObterPor(IFiltraAdminCreditoRemessaLinha[] filtros, List<int> boletosIdsNotIn = null)
        {
            // The expression is built before the database call. A null result means the whole
            // query result is returned unfiltered.
            var expressao = MontaExpressaoDeFiltro(filtros);

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var borderos = ObterQueryArquivosAdministracaoDeCredito(db);
                if (boletosIdsNotIn != null) borderos = borderos.Where(l => !boletosIdsNotIn.Contains(l.BoletoId));

                return expressao == null ? borderos.ToList() : borderos.Where(expressao).ToList();
            });
        }

        public List<AdminCreditoRemessaLinha> ObterPor(List<string> numerosSerial)
        {
            // This matches lines by invoice serial. An empty list returns no lines.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, l => numerosSerial.Contains(l.SerialDaNf));
        }
    }
}
