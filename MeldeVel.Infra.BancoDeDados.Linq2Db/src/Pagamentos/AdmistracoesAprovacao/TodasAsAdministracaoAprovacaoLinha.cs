/*
 * Reads, bulk-inserts, updates and deletes approval-administration lines in the logged-in
 * company's database. Each line points to its header through AdministracaoAprovacaoCodigo. Most
 * lookups and deletes filter on that key, given as a header, a header code or a list of codes.
 * Only Remover(List) targets individual lines by their own Codigo. TiposDeAprovacoesEnum is left
 * unmapped, so it is neither stored nor read as a column.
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

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.AdmistracoesAprovacao
{
	public class TodasAsAdministracaoAprovacaoLinha 
		: Repositorio<AdministracaoAprovacaoLinha>,
		ITodasAsAdministracaoAprovacaoLinha
	{
		private IEmpresaLogada _empresaLogada;
		private readonly string _nomeTabelaAdministracaoAprovacaoLinha = "AdministracaoAprovacaoLinha".PrefixoDeTabela();

		public TodasAsAdministracaoAprovacaoLinha(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
			: base(controleDeTransacao)
		{
			_empresaLogada = empresaLogada;			
		}

		protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
		{
			// Maps the same table and ignored member as the header repository declares for this
			// entity, so both classes read lines identically.
			fluentMappingBuilder.Entity<AdministracaoAprovacaoLinha>()
				.Ignore(c => c.TiposDeAprovacoesEnum)
				.HasTableName(_nomeTabelaAdministracaoAprovacaoLinha)
				.Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
		}

		public List<AdministracaoAprovacaoLinha> ObterPor(int codigoAdministracaoAprovacao)
		{
			return ObterPor(_empresaLogada.CompanyDb, c => c.AdministracaoAprovacaoCodigo == codigoAdministracaoAprovacao);
		}

		public List<AdministracaoAprovacaoLinha> ObterPor(List<int> codigosAdministracaoAprovacao)
		{
			return Executar(_empresaLogada.CompanyDb, (db) =>
			{
				// The code list is translated into an SQL IN filter; unlike the signature lookup
				// there is no special case for an empty list.
				var admAprovacaoLinha = from l in ObterTabela<AdministracaoAprovacaoLinha>(db)
										where codigosAdministracaoAprovacao.Contains(l.AdministracaoAprovacaoCodigo)
										select l;
				return admAprovacaoLinha.ToList();
			});
		}

		public List<AdministracaoAprovacaoLinha> ObterPor(AdministracaoAprovacao administracaoAprovacao)
		{
			// Only the header's Codigo is read; its other fields and its Linhas collection play no
			// part in the filter.
			return ObterPor(_empresaLogada.CompanyDb, c => c.AdministracaoAprovacaoCodigo == administracaoAprovacao.Codigo);
		}
		
		public void Incluir(List<AdministracaoAprovacaoLinha> administracaoAprovacaoLinhas)
		{
			IncluirBook(_empresaLogada.CompanyDb, administracaoAprovacaoLinhas.ToArray());
		}

		public void Atualizar(List<AdministracaoAprovacaoLinha> administracaoAprovacaoLinha)
		{
			Atualizar(_empresaLogada.CompanyDb, administracaoAprovacaoLinha.ToArray());
		}

		public void Remover(List<AdministracaoAprovacaoLinha> administracaoAprovacaoLinhas)
		{
			// Only each line's Codigo is used, so other field values in the passed objects are
			// irrelevant. A code with no matching row is simply not deleted.
			var idsParaRemover = administracaoAprovacaoLinhas.Select(l => l.Codigo).ToList();
			ExecutarComBancoETabela<AdministracaoAprovacaoLinha>(_empresaLogada.CompanyDb, (db, tabela) =>
			{
				// LinqToDB's Delete issues one set-based DELETE with an IN filter instead of one
				// call per line; the callback returns null because it has no result to give back.
				tabela.Where(t => idsParaRemover.Contains(t.Codigo)).Delete();
				return null;
			});
		}
		public void RemoverPor(AdministracaoAprovacao administracaoAprovacao)
		{
			// Deletes every line of the header in one statement, whatever lines the passed object
			// itself holds.
			Remover(_empresaLogada.CompanyDb, c => c.AdministracaoAprovacaoCodigo == administracaoAprovacao.Codigo);
		}

		public void RemoverPor(int codigoAdministracaoAprovacao)
		{
			Remover(_empresaLogada.CompanyDb, c => c.AdministracaoAprovacaoCodigo == codigoAdministracaoAprovacao);
		}
	}

}
