/*
 * Persists approval signatures in the logged-in company's database. Each record has its own
 * identity Codigo, is linked to a document by CodigoDocumento and to a signer by NomeUsuario.
 * Lookups and deletions filter on the document, the user, or both, and the list-and-user lookup
 * falls back to the user alone when no codes are given. Single-record update and delete take the
 * entity itself.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.AprovacoesPagamento
{
	public class TodasAsAssinaturasAprovacao 
		: Repositorio<AssinaturasAprovacao>,
		ITodasAsAssinaturasAprovacao
	{
		private readonly IEmpresaLogada _empresaLogada;
		private readonly string _nomeTabelaAssinaturasAprovacao = "AssinaturasAprovacao".PrefixoDeTabela();

		public TodasAsAssinaturasAprovacao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
			: base(controleDeTransacao)
		{
			_empresaLogada = empresaLogada;			
		}

		protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
		{
			fluentMappingBuilder.Entity<AssinaturasAprovacao>()
				.HasTableName(_nomeTabelaAssinaturasAprovacao)
				.Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
		}

		public List<AssinaturasAprovacao> ObterTodos()
		{
			return ObterTodos(_empresaLogada.CompanyDb);
		}

		public List<AssinaturasAprovacao> ObterPor(AssinaturasAprovacao assinaturasAprovacao)
		{			
			// Matches on CodigoDocumento alone, so this returns the signatures of every user on
			// that document, not just the record passed in.
			return ObterPor(_empresaLogada.CompanyDb, c => c.CodigoDocumento == assinaturasAprovacao.CodigoDocumento);
		}

		/// <summary>
		/// Example: codes A and B with user X returns only X's signatures on A or B. With an empty
		/// code list it returns all of X's signatures.
		/// </summary>
		public List<AssinaturasAprovacao> ObterPor(List<string> codigosDocumentos, string nomeUsuario)
		{
			return Executar(_empresaLogada.CompanyDb, (db) =>
			{				
				var todasAssinaturas = from assinaturas in ObterTabela<AssinaturasAprovacao>(db)
								  select assinaturas;
				// An empty code list skips the document filter and returns every signature of that user,
				// not an empty result.
				return codigosDocumentos.Any() 
					? todasAssinaturas.Where(c => (codigosDocumentos.Contains(c.CodigoDocumento) && c.NomeUsuario == nomeUsuario)).ToList()
					: todasAssinaturas.Where(c => c.NomeUsuario == nomeUsuario).ToList();
			});
		}

		public List<AssinaturasAprovacao> ObterPor(string nomeUsuario)
		{
			return ObterPor(_empresaLogada.CompanyDb, c => c.NomeUsuario == nomeUsuario);
		}
		public void Incluir(AssinaturasAprovacao assinaturasAprovacao)
		{
			// Codigo is an identity column, but the generated value is not returned to the caller
			// here.
			Incluir(_empresaLogada.CompanyDb, assinaturasAprovacao);
		}

		public void Incluir(List<AssinaturasAprovacao> assinaturasAprovacao)
		{
			IncluirBook(_empresaLogada.CompanyDb, assinaturasAprovacao.ToArray());
		}

		public void Atualizar(AssinaturasAprovacao assinaturasAprovacao)
		{
			Atualizar(_empresaLogada.CompanyDb, assinaturasAprovacao);
		}

		public void RemoverPor(AssinaturasAprovacao assinaturasAprovacao)
		{
			Remover(_empresaLogada.CompanyDb, assinaturasAprovacao);
		}

		public void RemoverPor(int coidgo)
		{
			// Targets one signature by its own Codigo, unlike the other overloads, which may
			// delete many rows.
			Remover(_empresaLogada.CompanyDb, c => c.Codigo == coidgo);
		}

		public void RemoverPor(string nomeUsuario)
		{
			// Removes every signature of that user across all documents.
			Remover(_empresaLogada.CompanyDb, c => c.NomeUsuario == nomeUsuario);
		}

		public void RemoverPor(List<string> codigosDocumentos)
		{
			// Removes all signatures of any listed document, whoever signed them. An empty list
			// has no fallback here, unlike the lookup above.
			Remover(_empresaLogada.CompanyDb, c => codigosDocumentos.Contains(c.CodigoDocumento));
		}
	}
}
