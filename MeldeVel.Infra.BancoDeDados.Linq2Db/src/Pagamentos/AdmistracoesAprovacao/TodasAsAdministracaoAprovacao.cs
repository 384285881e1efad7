/*
 * Stores and reads approval-administration headers in the logged-in company's database, passing
 * _empresaLogada.CompanyDb to every base repository call. DefinirExtrutura maps the header and its
 * line entity to their tables and leaves the Linhas collection unmapped, so lines are neither
 * loaded nor saved through this class. ObterPorDataAtual picks the header in force today by
 * effective date against the server clock, while ObterUltima just takes the highest Codigo.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.AdmistracoesAprovacao
{
	public class TodasAsAdministracaoAprovacao 
		: Repositorio<AdministracaoAprovacao>,
		ITodasAsAdministracaoAprovacao
	{
		private readonly IEmpresaLogada _empresaLogada;
		private readonly IDataDoServidor _dataDoServidor;
		/// <summary>
		/// Both table names are computed once per instance, when the fields are initialised.
		/// </summary>
		private readonly string _nomeTabelaAdministracaoAprovacao = "AdministracaoAprovacao".PrefixoDeTabela();
		private readonly string _nomeTabelaAdministracaoAprovacaoLinha = "AdministracaoAprovacaoLinha".PrefixoDeTabela();

		public TodasAsAdministracaoAprovacao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, IDataDoServidor dataDoServidor)
			: base(controleDeTransacao)
		{
			_dataDoServidor = dataDoServidor;
			_empresaLogada = empresaLogada;
		}

		protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
		{
			fluentMappingBuilder.Entity<AdministracaoAprovacao>()
				.HasTableName(_nomeTabelaAdministracaoAprovacao)
				.Ignore(c => c.Linhas)
				.Property(c => c.Codigo).IsPrimaryKey().IsIdentity();

			fluentMappingBuilder.Entity<AdministracaoAprovacaoLinha>()
				.HasTableName(_nomeTabelaAdministracaoAprovacaoLinha)
				.Ignore(c => c.TiposDeAprovacoesEnum)
				.Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
		}

		public List<AdministracaoAprovacao> ObterTodos()
		{
			return ObterTodos(_empresaLogada.CompanyDb);
		}

		public AdministracaoAprovacao ObterPorDataAtual()
		{
			return Executar(_empresaLogada.CompanyDb, (db) =>
			{				
				// Only headers with DataVigencia on or before today qualify; the latest date wins,
				// and ties on that date go to the higher Codigo. Example: code 5 effective on the
				// 1st and codes 7 and 8 both effective on the 10th, queried on the 15th, returns
				// code 8. If every header is dated in the future the result is null.
				var admAprovacao = from adm in ObterTabela<AdministracaoAprovacao>(db)
								   where adm.DataVigencia <= _dataDoServidor.DataAgora().Date
								   orderby adm.DataVigencia descending, adm.Codigo descending
								   select adm;
				return admAprovacao.FirstOrDefault();
			});
		}

		public AdministracaoAprovacao ObterPor(int codigo)
		{
			return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigo);
		}

		public AdministracaoAprovacao ObterUltima()
		{
			// Ignores DataVigencia entirely, so a header dated in the future can still be returned
			// here; null when the table is empty.
			return Executar(_empresaLogada.CompanyDb, (db) =>
			{
				var admAprovacao = from adm in ObterTabela<AdministracaoAprovacao>(db)
								   select adm;

				return admAprovacao.OrderByDescending(c => c.Codigo).FirstOrDefault();
			});
		}

		public int Incluir(AdministracaoAprovacao administracaoAprovacao)
		{
			// The generated identity value comes back untyped and is narrowed to int for callers.
			return Convert.ToInt32(IncluirComIdentity(_empresaLogada.CompanyDb, administracaoAprovacao));
		}

		public void Atualizar(AdministracaoAprovacao administracaoAprovacao)
		{
			Atualizar(_empresaLogada.CompanyDb, administracaoAprovacao);
		}

		public void RemoverPor(int codigo)
		{
			Remover(_empresaLogada.CompanyDb, c => c.Codigo == codigo);
		}
	}
}
