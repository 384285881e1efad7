using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes
{
    /// <summary>
    /// Repository for the customer instalments paid by a transfer to a customer, kept in the
    /// logged company's database and tied to the transfer by TransferenciaId.
    /// </summary>
    public class TodasAsTransferenciaParaClienteParcela : Repositorio<TransferenciaParaClienteParcela>, ITodasAsTransferenciaParaClienteParcela
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "TransferenciaParaClienteParcela".PrefixoDeTabela();

        public TodasAsTransferenciaParaClienteParcela(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // The enum views, the branch name and the document number are filled in memory; the
            // table holds only the codes.
            fluentMappingBuilder.Entity<TransferenciaParaClienteParcela>()
                .HasTableName(_nomeDaTabela)
                .Ignore(x => x.TipoDeDocumento)
                .Ignore(x => x.Status)
                .Ignore(x => x.FilialDescricao)
                .Ignore(x => x.NumeroDocumento)
                .Property(x => x.Id).IsPrimaryKey().IsIdentity();
        }

        public List<TransferenciaParaClienteParcela> ObterPor(List<int> transferenciaIds)
        {
            return ObterPor(_empresaLogada.CompanyDb, p => transferenciaIds.Contains(p.TransferenciaId));
        }

        public List<TransferenciaParaClienteParcela> ObterPor(int transferenciaId)
        {
            return ObterPor(_empresaLogada.CompanyDb, p => p.TransferenciaId == transferenciaId);
        }

        public void Incluir(List<TransferenciaParaClienteParcela> transferenciaParaClienteParcelas)
        {
            Incluir(_empresaLogada.CompanyDb, transferenciaParaClienteParcelas.ToArray());
        }

        public void Atualizar(List<TransferenciaParaClienteParcela> transferenciaParaClienteParcelas)
        {
            Atualizar(_empresaLogada.CompanyDb, transferenciaParaClienteParcelas.ToArray());
        }

        public void Remover(List<TransferenciaParaClienteParcela> transferenciaParaClienteParcelas)
        {
            Remover(_empresaLogada.CompanyDb, transferenciaParaClienteParcelas.ToArray());
        }

        /// <summary>
        /// The instalments of the given transfers (by the transfers' Id).
        /// </summary>
        public List<TransferenciaParaClienteParcela> ObterParcelaVinculadaATransfClientePor(List<int> numerosTrasfCliente)
        {
            return ObterPor(numerosTrasfCliente);
        }
    }
}
