/*
 * Maps ParametroCobrancaBoleto rows to a table whose name is set in the constructor from the
 * environment, and reads, inserts, updates and removes them through the inherited repository
 * helpers on the add-on database. Each read first loads the general configuration. When
 * AtualizaMeioDePagamentoPorUsuario is set, queries match on the user name as well as on the
 * company; otherwise they match on the company alone. Lookups order by Id descending, so the row
 * with the highest Id comes first. The mapping in DefinirExtrutura reads the table name from the
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Common;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ParametrosCobranca
{
    public class TodosOsParametroCobrancaBoleto : Repositorio<ParametroCobrancaBoleto>, ITodosOsParametroCobrancaBoleto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITodasConfiguracoesGerais _todasConfiguracoesGerais;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// The initializer holds the base name. The constructor replaces it with the value returned
        /// by ObterPrefixoDeTabelaCobranca, and DefinirExtrutura maps the entity to whatever the
        /// field holds at that point.
        /// </summary>
        private readonly string _nomeDaTabela = "ParameterBillOfExchange";

        public TodosOsParametroCobrancaBoleto(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente,
            ITodasConfiguracoesGerais todasConfiguracoesGerais,
            IUsuarioConectado usuarioConectado) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todasConfiguracoesGerais = todasConfiguracoesGerais;
            _usuarioConectado = usuarioConectado;

            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        /// <summary>
        /// Id is mapped as an identity primary key, so the database supplies it on insert. That is
        /// why the descending order on Id in the lookups gives the rows in the order the database
        /// numbered them, newest id first.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<ParametroCobrancaBoleto>()
                .HasTableName(_nomeDaTabela)

                .Property(p => p.Id)
                .HasColumnName("ID")
                .IsPrimaryKey()
                .IsIdentity()

                .Property(p => p.Computador)
                .HasColumnName("Computer")

                .Property(p => p.EmpresaId)
                .HasColumnName("CompanyID")

                .Property(p => p.FormaDePagamento)
                .HasColumnName("PayMethodCod")

                .Property(p => p.Data)
                .HasColumnName("Date")

                .Property(p => p.UsuarioNome)
                .HasColumnName("UserName");
        }

        /// <summary>
        /// Returns true when at least one matching row exists. In per-user mode only rows for the
        /// connected user count. That name comes from IUsuarioConectado rather than from a
        /// parameter, unlike ObterPor. The configuration is read once, before the Executar callback
        /// runs.
        /// </summary>
        public bool ExisteParaEmpresa(int empresaId)
        {
            var configuracaoGeral = _todasConfiguracoesGerais.Obter();

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                if (configuracaoGeral.AtualizaMeioDePagamentoPorUsuario)
                {
                    return ObterTabela<ParametroCobrancaBoleto>(db)
                       .Count(x => x.EmpresaId == empresaId && x.UsuarioNome == _usuarioConectado.UserName) > 0;
                }

                return ObterTabela<ParametroCobrancaBoleto>(db)
                   .Count(x => x.EmpresaId == empresaId) > 0;
            });
        }

        /// <summary>
        /// Returns the matching row with the highest Id, or null when nothing matches. For example,
        /// if company 1 and user "a" have rows with Id 3 and 7, the result is row 7. When per-user
        /// mode is off, usuarioNome is not used at all.
        /// </summary>
        public ParametroCobrancaBoleto ObterPor(int empresaId, string usuarioNome)
        {
            var configuracaoGeral = _todasConfiguracoesGerais.Obter();

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                if (configuracaoGeral.AtualizaMeioDePagamentoPorUsuario)
                {
                    return ObterTabela<ParametroCobrancaBoleto>(db)
                        .Where(x => x.EmpresaId == empresaId && x.UsuarioNome == usuarioNome)
                        .OrderByDescending(x => x.Id)
                        .FirstOrDefault();
                }
                else
                {
                    return ObterTabela<ParametroCobrancaBoleto>(db)
                    .Where(x => x.EmpresaId == empresaId)
                    .OrderByDescending(x => x.Id)
                    .FirstOrDefault();
                }
            });
        }

        /// <summary>
        /// This is the multi-company form. It can return several rows per company, highest Id
        /// first, and returns an empty list when nothing matches, including when empresasIds is
        /// empty.
        /// </summary>
        public List<ParametroCobrancaBoleto> ObterPor(List<int> empresasIds, string usuarioNome)
        {
            var configuracaoGeral = _todasConfiguracoesGerais.Obter();

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                if (configuracaoGeral.AtualizaMeioDePagamentoPorUsuario)
                {
                    return ObterTabela<ParametroCobrancaBoleto>(db)
                        .Where(x => empresasIds.Contains(x.EmpresaId) && x.UsuarioNome == usuarioNome)
                        .OrderByDescending(x => x.Id)
                        .ToList();
                }
                else
                {
                    return ObterTabela<ParametroCobrancaBoleto>(db)
                    .Where(x => empresasIds.Contains(x.EmpresaId))
                    .OrderByDescending(x => x.Id)
                    .ToList();
                }
            });
        }

        /// <summary>
        /// Incluir, Atualizar and Remover each forward the entity to the base overload bound to the
        /// add-on database.
        /// </summary>
        public void Incluir(ParametroCobrancaBoleto parametroCobrancaBoleto)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, parametroCobrancaBoleto);
        }

        public void Atualizar(ParametroCobrancaBoleto parametroCobrancaBoleto)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, parametroCobrancaBoleto);
        }

        public void Remover(ParametroCobrancaBoleto parametroCobrancaBoleto)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, parametroCobrancaBoleto);
        }
    }
}
