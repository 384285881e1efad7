/*
 * Stores and reads TransferenciaParaCliente rows through the generic Repositorio base, using
 * linq2db for the table mapping and set-based updates. Writes, deletes and most reads use the
 * database named by the logged company's CompanyDb, while reads by id or id list use the
 * SAP-connected company object viewed as an IEmpresaLogada. Query methods take any number of
 * filter objects, each yielding an optional predicate, and merge them into one And-combined
 * expression before calling the base query. A reflection helper exposes a fixed set of fields with
 * their current values as a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes
{
    public class TodasTransferenciaParaCliente : Repositorio<TransferenciaParaCliente>, ITodasAsTransferenciaParaCliente
    {
        /// <summary>
        /// Supplies CompanyDb, the database name passed to every base call except the reads by id
        /// and by id list.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        /// <summary>
        /// Field initializers run before the base constructor, so the prefixed table name is
        /// already set if DefinirExtrutura runs during base construction.
        /// </summary>
        private readonly string _nomeDaTabela = "TransferenciaParaCliente".PrefixoDeTabela();

        public TodasTransferenciaParaCliente(IEmpresaLogada empresaLogada, IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada  ) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _empresaDoSapConectada = empresaDoSapConectada;

        }

        /// <summary>
        /// Maps the entity to the prefixed table. Each Ignore keeps that property out of the column
        /// mapping, so it is neither read nor written, and Id is the primary key, generated by the
        /// database as an identity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                    .Entity<TransferenciaParaCliente>()
                    .HasTableName(_nomeDaTabela)

                    .Ignore(x => x.Ocorrencias)
                    .Ignore(x => x.NrTransferencia)
                    .Ignore(x => x.SituacaoEnum)
                    .Ignore(x => x.StatusEnum)
                    .Ignore(x => x.TiposDeTransferenciaEnum)
                    .Ignore(x => x.SacadoBancoCodigo)
                    .Ignore(x => x.SacadoBancoNome)
                    .Ignore(x => x.SacadoBancoConta)
                    .Ignore(x => x.SacadoBancoAgencia)
                    .Ignore(x => x.SacadoBancoPais)
                    .Ignore(x => x.FavorecidoBanco)
                    .Ignore(x => x.FavorecidoAgencia)
                    .Ignore(x => x.FavorecidoConta)
                    .Ignore(x => x.FavorecidoTipoInscricao)
                    .Ignore(x => x.FavorecidoInscricao)
                    .Ignore(x => x.FavorecidoNome)
                    .Ignore(x => x.FavorecidoEnderecoTipoLogradouro)
                    .Ignore(x => x.FavorecidoEnderecoLogradouro)
                    .Ignore(x => x.FavorecidoEnderecoComplemento)
                    .Ignore(x => x.FavorecidoEnderecoNumero)
                    .Ignore(x => x.FavorecidoEnderecoBairro)
                    .Ignore(x => x.FavorecidoEnderecoCep)
                    .Ignore(x => x.FavorecidoEnderecoMunicipio)
                    .Ignore(x => x.FavorecidoEnderecoUf)
                    .Ignore(x => x.TipoDePagamentoBanco)
                    .Ignore(x => x.TipoDeTransfrenciaCombo)
                    .Ignore(x => x.TipoDePagamentoBancoCombo)
                    .Ignore(x => x.SituacaoCombo)
                    .Ignore(x => x.StatusCombo)
                    .Ignore(x => x.ContratoOrigemCombo)
                    .Property(x => x.Id)
                        .IsPrimaryKey()
                        .IsIdentity();  

        }

        public void Atualizar(List<TransferenciaParaCliente> transferenciaParaClientes)
        {

            Atualizar(_empresaLogada.CompanyDb, transferenciaParaClientes.ToArray());
        }
        /// <summary>
        /// Sets Situacao on every row whose Id is in the list with one UPDATE statement, without
        /// loading the rows, and stores the enum as its integer value. An empty list matches no
        /// row. The callback returns null because it must return a value and none is needed here.
        /// </summary>
        public void AtualizarSituacao( List<int> transferenciaParaClienteIds, BoletoSituacao situacao)
        {
            ExecutarComBancoETabela<TransferenciaParaCliente>(_empresaLogada.CompanyDb, (sap, tb) =>
            {
                var situacaoAtualizada = Convert.ToInt32(situacao);
                tb.Where(p => transferenciaParaClienteIds.Contains(p.Id))
                  .Set(p => p.Situacao, situacaoAtualizada)
                  .Update();

                return null;
            });
           
        }
        /// <summary>
        /// Builds a name-to-value map for the fields chosen by ObterCampos, reading each value from
        /// the given transfer by reflection. The ContainsKey check keeps Add from throwing on a
        /// repeated name.
        /// </summary>
        public Dictionary<string, object> ObterCamposDaTransferenciaParaClienteEValor(TransferenciaParaCliente transferencia)
        {
            var campos = ObterCampos(transferencia);
            var dicionario = new Dictionary<string, object>();
            foreach (var c in campos)
            {
                var propertyInfo = transferencia.GetType().GetProperty(c.Key);
                if (propertyInfo != null && !dicionario.ContainsKey(propertyInfo.Name))
                    dicionario.Add(c.Key, propertyInfo.GetValue(transferencia));
            }

            return dicionario;

        }
        /// <summary>
        /// Returns, as name/name pairs, those of the six listed names that are public properties of
        /// the type, in the order GetProperties yields rather than the list order. A null argument
        /// is replaced by a new instance only so that its type can be read.
        /// </summary>
        private List<KeyValuePair<string, string>> ObterCampos(TransferenciaParaCliente transferenciaParaCliente)
        {
            if(transferenciaParaCliente == null)
                transferenciaParaCliente = new TransferenciaParaCliente();

            var camposAdicionar = new List<string>()
                                {
                                    "NrTransferencia",
                                    "CodigoCliente",
                                    "NomeCliente",
                                    "Observacao",
                                    "FavorecidoConta",
                                    "DataDoPagamento"
                                };

            var propriedades = transferenciaParaCliente.GetType().GetProperties();
            var result = propriedades.Where(p => camposAdicionar.Contains(p.Name)).ToDictionary(c => c.Name, c => c.Name).ToList();
            return result;
        }

        /// <summary>
        /// Inserts the row and returns the identity value produced by IncluirComIdentity, converted
        /// to int.
        /// </summary>
        public int Incluir(TransferenciaParaCliente transferenciaParaCliente)
        {
            var result = base.IncluirComIdentity(_empresaLogada.CompanyDb, transferenciaParaCliente);
            return Convert.ToInt32(result);
        }


        /// <summary>
        /// Merges all filters into one predicate before querying, so a transfer must satisfy every
        /// filter that produced an expression.
        /// </summary>
        public List<TransferenciaParaCliente> ObterPor(params IFiltraTransferenciaParaCliente[] filtros)
        {
            var filtro = ObterExpressaoDeFiltro(filtros);
            return base.ObterPor(_empresaLogada.CompanyDb, filtro);
        }
        public void Remover(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            Remover(_empresaLogada.CompanyDb, transferenciaParaClientes.ToArray());
        }
        /// <summary>
        /// Filters that return null are skipped, and the rest are joined with And in argument
        /// order. An empty date filter plus a status filter yields just the status predicate, while
        /// no filters, or only empty ones, yield null.
        /// </summary>
        private static System.Linq.Expressions.Expression<System.Func<TransferenciaParaCliente, bool>> ObterExpressaoDeFiltro(
            params IFiltraTransferenciaParaCliente[] filtros)
        {
            System.Linq.Expressions.Expression<System.Func<TransferenciaParaCliente, bool>> exp = null;

            foreach (var filtro in filtros)
            {
                var filtroLambda = filtro.ObterExpressaoLambdaParaFiltro();
                if (filtroLambda != null)
                    exp = exp != null ? exp.CombinarComAClausulaAnd(filtroLambda) : filtroLambda;
            }


            return exp;
        }

        public void RemoverPor(TransferenciaParaCliente transferenciaParaCliente)
        {
            Remover(_empresaLogada.CompanyDb, c => c.Id == transferenciaParaCliente.Id);
        }

        public TransferenciaParaCliente ObterPor(int transferenciaId)
        {
            // The explicit cast requires the SAP-connected company object to also implement
            // IEmpresaLogada; otherwise an InvalidCastException is thrown.
            return base.ObterSimplesPor(((IEmpresaLogada)_empresaDoSapConectada).CompanyDb, c => c.Id == transferenciaId);

        }

        public TransferenciaParaCliente ObterPor(string numeroTransferencia)
        {
            // NrTransferencia is "TPC" followed by the id, so the row is read by its id.
            if (numeroTransferencia == null || !numeroTransferencia.StartsWith("TPC") || !int.TryParse(numeroTransferencia.Substring(3), out var id))
                return null;
            var transferencia = ObterPor(id);
            // "TPC042" parses to 42, but that row is returned only if its NrTransferencia is
            // exactly "TPC042". Any mismatch or missing row gives null.
            return transferencia?.NrTransferencia == numeroTransferencia ? transferencia : null;
        }

        public List<TransferenciaParaCliente> ObterTransferenciaNaoCancelada()
        {

            // Returns every row whose Situacao is not 6, read from the logged company's database.
            return base.ObterPor(_empresaLogada.CompanyDb, c => c.Situacao != 6);


        }


        public List<TransferenciaParaCliente> ObterPor(List<int> transferenciaIds)
        {
            // Reads from the same SAP-connected database as the single-id lookup, and an empty
            // list matches no row.
            return base.ObterPor(((IEmpresaLogada)_empresaDoSapConectada).CompanyDb, c => transferenciaIds.Contains(c.Id));
        }
    }
}
